/*
 * Converts strings to and from Base64 text encrypted with Rijndael, deriving the key and IV from
 * the fixed pass and salt on every call. Because both are derived the same way each time, EncStr
 * always gives the same output for the same input, and DecStr reverses it. DecStrRank decrypts in
 * the same way but returns "player" when decryption fails.
 */
using System.Security.Cryptography;
using System.Text;

public static class EncryptScript {

    /// <summary>
    /// Read only by GenerateKeyFromPassword; changing it means strings encrypted earlier no longer
    /// decrypt.
    /// </summary>
    static string pass = "ENCRYPTION_PASSWORD_PLACEHOLDER";

    public static string EncStr(string str) {

        /////暗号化処理

        //RijndaelManagedオブジェクトを作成する
        RijndaelManaged RijndaelCipher = new RijndaelManaged();

        //共有鍵と初期化ベクタを求める
        //【メモ】共有鍵と初期化ベクタは、通信相手と共有する必要があります
        byte[] Key, IV;
        // With the RijndaelManaged defaults of a 256-bit key and a 128-bit block, this yields a
        // 32-byte key and a 16-byte IV.
        GenerateKeyFromPassword(pass, RijndaelCipher.KeySize, out Key,
                                RijndaelCipher.BlockSize, out IV);

        RijndaelCipher.Key = Key;
        RijndaelCipher.IV = IV;

        //文字列をバイト型配列に変換する
        byte[] Buffer = Encoding.UTF8.GetBytes(str);

        //対称暗号化オブジェクトの作成
        using (ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor()) {

            //バイト型配列を暗号化する
            //変換処理を実行できるのはTransformFinalBlockメソッドだけです。
            byte[] EncryptedBuffer
               = Encryptor.TransformFinalBlock(Buffer, 0, Buffer.Length);

            //バイナリデータを、Base64で文字列に変換する
            return System.Convert.ToBase64String(EncryptedBuffer);
        }
    }

    /// <summary>
    /// Expects output from EncStr: invalid Base64 throws FormatException, and the wrong key or
    /// damaged data throws CryptographicException; neither is caught here.
    /// </summary>
    public static string DecStr(string str) {

        /////復号処理

        //RijndaelManagedオブジェクトを作成する
        //共有鍵と初期化ベクタは、暗号化時に使用したオブジェクトのものを用いる
        RijndaelManaged RijndaelCipher = new RijndaelManaged();

        //共有鍵と初期化ベクタを求める
        //【メモ】共有鍵と初期化ベクタは通信相手と共有する必要があります
        byte[] Key, IV;
        GenerateKeyFromPassword(pass, RijndaelCipher.KeySize, out Key,
                                RijndaelCipher.BlockSize, out IV);
        RijndaelCipher.Key = Key;
        RijndaelCipher.IV = IV;

        //文字列をBase64でバイナリに変換する
        byte[] EncryptedBuffer = System.Convert.FromBase64String(str);

        //対称暗号化オブジェクトの作成
        using (ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor()) {

            //バイナリを復号する
            byte[] Buffer = Decryptor.TransformFinalBlock(EncryptedBuffer, 0,
                                                EncryptedBuffer.Length);

            // The bytes are read back as UTF-8, matching the encoding used in EncStr.
            return Encoding.UTF8.GetString(Buffer);
        }

    }

    public static string DecStrRank(string str) {

        try {
            /////復号処理

            //RijndaelManagedオブジェクトを作成する
            //共有鍵と初期化ベクタは、暗号化時に使用したオブジェクトのものを用いる
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            //共有鍵と初期化ベクタを求める
            //【メモ】共有鍵と初期化ベクタは通信相手と共有する必要があります
            byte[] Key, IV;
            GenerateKeyFromPassword(pass, RijndaelCipher.KeySize, out Key,
                                    RijndaelCipher.BlockSize, out IV);
            RijndaelCipher.Key = Key;
            RijndaelCipher.IV = IV;

            //文字列をBase64でバイナリに変換する
            byte[] EncryptedBuffer = System.Convert.FromBase64String(str);

            //対称暗号化オブジェクトの作成
            using (ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor()) {

                //バイナリを復号する
                byte[] Buffer = Decryptor.TransformFinalBlock(EncryptedBuffer, 0,
                                                    EncryptedBuffer.Length);

                return Encoding.UTF8.GetString(Buffer);
            }

        } catch (CryptographicException e) {


            // Only CryptographicException is caught; a Base64 format error still propagates out of
            // this method.
            return "player";
        }

    }

    private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key,
                                        int blockSize, out byte[] iv) {

        //勉強の結果saltは8バイト未満と例外が出るので8バイト文字列を入れた

        //saltを使ってパスワードからバイト型配列を求める
        byte[] Salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
        // Rfc2898DeriveBytes implements PBKDF2, here with a single iteration.
        Rfc2898DeriveBytes RDB = new Rfc2898DeriveBytes(password, Salt);
        RDB.IterationCount = 1; //passwordは1回だけハッシュ値を計算する

        //keySize, blockSizeはビットで指定するので、8で割ってバイト単位に変換する
        key = RDB.GetBytes(keySize / 8);
        // The second GetBytes call continues the same output stream, so the IV is the bytes that
        // follow the key, not a repeat of them.
        iv = RDB.GetBytes(blockSize / 8);
    }


    /// <summary>
    /// Only Base64 of the UTF-8 bytes, with no key; DecStr2 reverses it.
    /// </summary>
    private static string EncStr2(string st) {


        //saltもいれねぇからぜってーあぶねぇ
        byte[] Buffer = Encoding.UTF8.GetBytes(st);

        string encryptedString = System.Convert.ToBase64String(Buffer);

        return encryptedString;
    }


    private static string DecStr2(string st) {



        //saltもいれねぇからぜってーあぶねぇ
        byte[] Buffer = System.Convert.FromBase64String(st);

        string decryptedString = Encoding.UTF8.GetString(Buffer);


        return decryptedString;
    }





}
