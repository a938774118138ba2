using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DrawingImage = System.Drawing.Image;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 文件加密与解密
    /// </summary>
    public class DESFileClass
    {
        static RandomNumberGenerator rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// 由密码和盐生成256位密钥的算法
        /// </summary>
        private static SymmetricAlgorithm GetAlgorithm(string password, byte[] salt)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt, StringResources.Default2.MsiydBXHBZ(95566), 1000);
            SymmetricAlgorithm sa = Rijndael.Create();
            sa.KeySize = 256;
            sa.Key = pdb.GetBytes(32);
            sa.Padding = PaddingMode.PKCS7;
            return sa;
        }

        /// <summary>
        /// 文件解密为图片
        /// </summary>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <param name="password"></param>
        public static DrawingImage DecryptFile(string inFile, string outFile, string password)
        {
            DrawingImage img = null;
            try{ 
            using (FileStream fsIn = File.OpenRead(inFile))
            using (FileStream fsOut = File.Create(outFile))
            {
                //创建更改后的字节
                byte[] buffer = new byte[128 * 1024]; // read in chunks of 128KiB
                int read = -1;
                byte[] IV = new byte[16];
                fsIn.Read(IV, 0, 16);
                byte[] salt = new byte[16];
                fsIn.Read(salt, 0, 16);

                // create AES algorithm with 256 bit key and 128-bit block size
                SymmetricAlgorithm sa = GetAlgorithm(password, salt);

                sa.IV = IV;

                long outFileLength = -1; // decrypted file size
                long nTimes = 0;
                long nSpareTime = 0;

                HashAlgorithm hashAlgorithm = SHA256.Create();
                MemoryStream imageStream = new MemoryStream();

                using (CryptoStream cs = new CryptoStream(fsIn, sa.CreateDecryptor(), CryptoStreamMode.Read))
                using (CryptoStream hashStream = new CryptoStream(Stream.Null, hashAlgorithm, CryptoStreamMode.Write))
                {
                    BinaryReader br = new BinaryReader(cs);

                    // we know the original file length
                    outFileLength = br.ReadInt64();
                    br.ReadUInt64();
                    nTimes = outFileLength / (128 * 1024);
                    nSpareTime = outFileLength % (128 * 1024);

                    for (long i = 0; i < nTimes; i++)
                    {
                        read = cs.Read(buffer, 0, buffer.Length);
                        // write to hash stream & file stream
                        fsOut.Write(buffer, 0, read);
                        hashStream.Write(buffer, 0, read);
                        imageStream.Write(buffer, 0, read);
                    }
                    if (nSpareTime > 0)
                    {
                        read = cs.Read(buffer, 0, (int)nSpareTime);
                        // write to hash stream & file stream
                        fsOut.Write(buffer, 0, read);
                        hashStream.Write(buffer, 0, read);
                        imageStream.Write(buffer, 0, read);
                    }

                    imageStream.Position = 0;
                    img = Image.FromStream(imageStream);

                    hashStream.Flush();
                    hashStream.Close();
                    fsOut.Flush();
                    fsOut.Close();
                    fsOut.Dispose();

                    // read N hash bytes
                    byte[] hash = new byte[hashAlgorithm.HashSize / 8];
                    read = cs.Read(hash, 0, hash.Length);
                    if (read != hash.Length || !hash.SequenceEqual(hashAlgorithm.Hash))
                        throw new CryptographicException();
                }
            } 
            }
            catch(Exception)
            {
                return null;
            }
            return img;
            
        }

        private static byte[] GenerateRandomBytes(int length)
        {
            byte[] bytes = new byte[length];
            rng.GetBytes(bytes);
            return bytes;
        }
        /// <summary> 
        /// 文件加密 
        /// </summary>
        public static void EncryptFile(string inFile, string outFile, string password)
        {
            if (inFile == "")
            {
                MessageBox.Show("");
                return;
            }

                // open an input stream, get its length to know how much to read (could work
                // around this, but this is the simplest way)
                using (FileStream fsInput = File.OpenRead(inFile))
                using (FileStream fsOutput = File.Create(outFile))
                {
                    long filelength = fsInput.Length;

                    byte[] buffer = new byte[128 * 1024]; // read in chunks of 128KiB
                    int read;
                    byte[] salt = GenerateRandomBytes(16);
                    byte[] IV = GenerateRandomBytes(16);

                    // create AES algorithm with 256 bit key and 128-bit block size
                    SymmetricAlgorithm sa = GetAlgorithm(password, IV);

                    sa.IV = salt;
                    fsOutput.Write(salt, 0, salt.Length);
                    fsOutput.Write(IV, 0, IV.Length);
                    HashAlgorithm hashAlgorithm = SHA256.Create();

                    // copy our file into an encrypted stream which is then copied to our final
                    // output file.
                    using (CryptoStream cs = new CryptoStream(fsOutput, sa.CreateEncryptor(), CryptoStreamMode.Write))
                    using (CryptoStream hashStream = new CryptoStream(Stream.Null, hashAlgorithm, CryptoStreamMode.Write))
                    {
                        BinaryWriter bw = new BinaryWriter(cs);
                        // write the original length so we can
                        // chop off padding when decrypting this later
                        bw.Write(filelength);
                        bw.Write(18158797384510146255UL);

                        while (true)
                        {
                            read = fsInput.Read(buffer, 0, buffer.Length);
                            if (read == 0)
                                break;
                            cs.Write(buffer, 0, read);
                            // update our hash algorithm so we can hash the file while performing encryption (SPEED++)
                            hashStream.Write(buffer, 0, read);
                        }
                        // we read to the end, so u have all the data needed to compute the hash,
                        // so 'finish' the hash operation
                        hashStream.Flush();
                        hashStream.Close();

                        // write hash to end of stream because to validate hash later when decrypting
                        byte[] hash = hashAlgorithm.Hash;
                        cs.Write(hash, 0, hash.Length);

                        // complete encryption/padding
                        cs.Flush();
                        cs.Close();
                    }
                }
        }

        public static void Jia(string path)
        {
            string inFile = path;
            //加密后的路径
            string outFile = inFile + "Temp";
            string password = "1111";

            //进行加密
            DESFileClass.EncryptFile(inFile, outFile, password);
            //删除旧文件
            File.Delete(inFile);
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="data">字符</param>
        /// <param name="Kev">密钥，由用户输入，最少8位。</param>
        /// <param name="IV">向量</param>
        /// <returns></returns>
        public static string Encode(string data, string Kev, string IV)
        {
            //输出
            byte[] key;
            byte[] IVKev;
            DESCryptoServiceProvider dES;

            MemoryStream ms;
            CryptoStream cs;
            StreamWriter sw;

            try
            {
                key = Encoding.ASCII.GetBytes(Kev);
                IVKev = Encoding.ASCII.GetBytes(IV);

                dES = new DESCryptoServiceProvider();

                ms = new MemoryStream();
                cs = new CryptoStream(ms, dES.CreateEncryptor(key, IVKev), CryptoStreamMode.Write);
                sw = new StreamWriter(cs);
                sw.Write(data);
                sw.Flush();
                cs.FlushFinalBlock();
                sw.Flush();
                return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
            }
            catch (System.Exception e)
            {
                throw new Exception(e.Message);

            }
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="data">需要解密的字符</param>
        /// <param name="Kev">密钥，由数据管理中心分配。</param>
        /// <param name="IV">向量</param>
        /// <returns></returns>
        public static string Decode(string data, string Kev, string IV)
        {


            try
            {
                byte[] key = Encoding.ASCII.GetBytes(Kev);
                byte[] IVKev = Encoding.ASCII.GetBytes(IV);
                byte[] byEnc;
                try
                {
                    byEnc = Convert.FromBase64String(data);
                }
                catch (Exception e1)
                {
                    throw new Exception(e1.Message);
                }
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream(byEnc);
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IVKev), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs);
                return sr.ReadToEnd();
            }
            catch (System.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
