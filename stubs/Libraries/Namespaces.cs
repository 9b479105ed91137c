// Stand-ins for asset-store libraries the code only imports (a using with no type used).
namespace Fungus { }
namespace Boomlagoon.JSON { }
namespace DarkTonic.MasterAudio { }
namespace DG.Tweening { }
