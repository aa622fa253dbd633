/*
 * Decrypts byte arrays with an RSA key loaded from XML, and RSACryptoConfig holds a shared
 * instance. InitCrypto must run before Decrypt.
 */
using System;
using System.Security.Cryptography;

public class RSACrypto
{
    /// <summary>
    /// This field is static, so all instances share the key that was loaded last.
    /// </summary>
    private static RSACryptoServiceProvider _sp;

    /// <summary>
    /// 初始话私钥
    /// </summary>
    /// <param name="data"></param>
    public void InitCrypto(string data)
    {
        CspParameters param = new CspParameters();

        // Keys go in the machine key store, not the user's store.
        param.Flags = CspProviderFlags.UseMachineKeyStore;

        _sp = new RSACryptoServiceProvider(param);

        _sp.FromXmlString(data);

    }

    /// <summary>
    /// 解密
    /// </summary>
    /// <param name="txt"></param>
    /// <returns></returns>
    public byte[] Decrypt(byte[] txt)
    {
        // false selects PKCS#1 v1.5 padding, not OAEP.
        byte[] _txt = _sp.Decrypt(txt, false);

        return _txt;
    }
}

public static class RSACryptoConfig
{
    private static RSACrypto strRSACrypto;

    /// <summary>
    /// RSA加密
    /// </summary>
    public static RSACrypto GetRSACrypto
    {
        set
        {
            strRSACrypto = value;
        }
        get
        {
            return strRSACrypto;
        }
    }

}
