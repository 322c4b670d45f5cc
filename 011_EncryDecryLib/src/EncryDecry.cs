/*
 * Wraps .NET symmetric ciphers in static helpers that turn strings, byte arrays, serialized
 * objects and DataSets into ciphertext and back again. There are three separate formats. AES-128
 * puts a random IV after the ciphertext and Base64-encodes the result. DES uses the shared DESKey
 * as both key and IV, for strings, for bytes and for files. Rijndael in ECB mode uses a
 * caller-supplied key. The stream-based encryptors append a line terminator through WriteLine, so
 * their decryptors call TrimLastNewLine to remove it. Each encrypt method must be paired with its
 * own decrypt method.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace EncryDecryLib
{
	/// <summary>
	/// 加密、解密类，此类是将System.Security.Cryptography提供的相关类进行了二次封装，便于项目使用
	/// </summary>	
	//AES是一种新的将为新型的数据加密标准的密码技术,提供128位，192和256位密钥加密。
	public class EncryDecry
	{

		//AES   128位 加密解密
		//key 16
		private static byte[] AESKey128 = new byte[]{
													 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08
													 ,0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10};

		//去掉WriteLine写入的末尾换行符
		private static string TrimLastNewLine(string s)
		{
			// "\r\n" is tested first so that both characters are removed. Only one terminator is
			// dropped, so "abc\n\n" becomes "abc\n", and an empty string is returned unchanged.
			if (s.EndsWith("\r\n"))
				return s.Substring(0, s.Length - 2);
			if (s.EndsWith("\n") || s.EndsWith("\r"))
				return s.Substring(0, s.Length - 1);
			return s;
		}

		/// <summary>
		/// No IV is assigned, so RijndaelManaged generates a random one. Every later read of
		/// aesAlg.IV returns that same value, so the IV used for encryption matches the one
		/// appended to the output. The default mode is CBC with PKCS7 padding.
		/// </summary>
		public static string AES128Encrypt(string plainText)
		{
			//定义AES对象
			RijndaelManaged aesAlg = new RijndaelManaged(); 
			aesAlg.Key = AESKey128;
			// A 128-bit block size keeps the IV at 16 bytes, which is the length AES128Decrypt
			// slices off the end.
			aesAlg.BlockSize = 128;

			//加密
			MemoryStream encryptionStream=new MemoryStream();   //内存流容器

			CryptoStream encrypStream=new CryptoStream(encryptionStream,
				aesAlg.CreateEncryptor(aesAlg.Key,aesAlg.IV),
				CryptoStreamMode.Write);//;//加密流
			 
			StreamWriter swEncrypt = new StreamWriter(encrypStream);//写入加密流
			swEncrypt.WriteLine(plainText);
			// Closing the writer flushes it and closes the CryptoStream, which writes the final
			// padded block. ToArray must run only after this, or the last block is missing.
			swEncrypt.Close();
			encrypStream.Close();
			 
			byte[] bEncry=encryptionStream.ToArray();
			encryptionStream.Close();
			
			//把block和IV组合在一起，因为服务器端进行解密时需要使用同样的IV。
			int encryLength = bEncry.GetLength(0) + aesAlg.IV.GetLength(0);
			byte[] bComined= new byte[encryLength];		//组合数组

			bEncry.CopyTo(bComined,0);
			aesAlg.IV.CopyTo(bComined,bEncry.GetLength(0));

			string cypherText=Convert.ToBase64String(bComined);//采用base64编码
			return cypherText;
		}

		//AES128解密
		public static string AES128Decrypt(string toDecrypt)
		{
			// Null or empty input, or input that decodes to 16 bytes or fewer, returns "". Invalid
			// Base64 and padding errors propagate through the rethrow.
			string decrypted="";
			try
			{
				if (!string.IsNullOrEmpty(toDecrypt))
				{
					byte[] inputByteArr=Convert.FromBase64String(toDecrypt);//采用base64编码
					byte[] IV=new byte[16];
					if (inputByteArr.GetLength(0)>16)
					{
						// The layout mirrors AES128Encrypt: the last 16 bytes are the IV and
						// everything before them is the ciphertext.
						Array.Copy(inputByteArr,inputByteArr.GetLength(0)-16 ,IV ,0,16);
						byte[] encbyte=new byte[inputByteArr.GetLength(0)-16];
						Array.Copy(inputByteArr,0,encbyte,0,inputByteArr.GetLength(0)-16);
						RijndaelManaged Aes = new RijndaelManaged();
						Aes.Key = AESKey128;
						Aes.BlockSize = 128;
						//解密
						MemoryStream decryptionStreamBacking = new MemoryStream(encbyte);					
						CryptoStream cs2 = new CryptoStream(decryptionStreamBacking, Aes.CreateDecryptor(Aes.Key,IV), CryptoStreamMode.Read);
						StreamReader srDecrypt = new StreamReader(cs2);
						decrypted = TrimLastNewLine(srDecrypt.ReadToEnd());
						srDecrypt.Close();
						cs2.Close();
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return decrypted;
		}

		//DES

		//加密密钥 8 ASCII 1 BYTE
		public static byte[] DESKey = new byte[]{
												  0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF
												  };


		/// <summary>
		/// 加密字符串成字符串
		/// </summary>
		/// <param name="str">要加密的字符串</param>
		/// <returns>已加密的字符串</returns>
		public static string EncryptStrToStr(string str)
		{
			// An empty string is returned without being encrypted, so DecryptStrToStr's own empty
			// check returns it unchanged as well.
			if (str.CompareTo("") ==0)
				return str;

			string	encypstr;

			try
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();

				//加密字符串
				MemoryStream memidsmk = new MemoryStream();
				// DESKey is passed as both key and IV, so the same input always produces the same
				// Base64 output. Every DES method in this class must use this same pair.
				CryptoStream idscs = new CryptoStream(memidsmk,
													  des.CreateEncryptor(DESKey, DESKey),
													  CryptoStreamMode.Write);
				StreamWriter sw = new StreamWriter(idscs);
	  
				sw.WriteLine(str);
				sw.Close();
				idscs.Close();

				byte[] bytes = memidsmk.ToArray();
				memidsmk.Close();

				//加密后的字符转换为base64编码
				encypstr = Convert.ToBase64String(bytes);
			}
			catch (Exception ex)
			{
				// On any failure the input comes back as-is, so the result alone does not show
				// whether encryption happened.
				encypstr = str;
			}

			return encypstr;
		}

		/// <summary>
		/// 解密字符串为字符串
		/// </summary>
		/// <param name="str">已加密的字符串</param>
		/// <returns>已解密的字符串</returns>
		public static string DecryptStrToStr(string str)
		{
			if (str.CompareTo("") ==0)
				return str;

			string decrstr;

			try
			{
				byte[] bytes=Convert.FromBase64String(str);

				MemoryStream memidsmk = new MemoryStream(bytes);
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				CryptoStream idscs = new CryptoStream(memidsmk,
													  des.CreateDecryptor(DESKey, DESKey),
													  CryptoStreamMode.Read);

				StreamReader sw = new StreamReader(idscs);
				decrstr = TrimLastNewLine(sw.ReadToEnd());
				
				sw.Close();
				idscs.Close();
				memidsmk.Close();
			}
			catch (Exception ex)
			{
				// Input that is not valid Base64 or fails to decrypt is returned unchanged, so
				// passing plaintext gives the plaintext back.
				decrstr = str;
			}

			return decrstr;
		}

		/// <summary>
		/// 加密字符串为字节数组
		/// </summary>
		/// <param name="str">要加密的字符串</param>
		/// <returns>已加密的字节数组</returns>
		public static byte[] EncryptStrToByte(string str)
		{
			// This method has no try block, so exceptions reach the caller. The bytes include the
			// newline added by WriteLine, which DecryptByteToStr removes.
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();

			MemoryStream memidsmk = new MemoryStream();
			CryptoStream idscs = new CryptoStream(memidsmk, 
												  des.CreateEncryptor(DESKey, DESKey), 
												  CryptoStreamMode.Write);
			StreamWriter sw = new StreamWriter(idscs);
 
			sw.WriteLine(str);
			sw.Close();
			idscs.Close();

			byte[] bytes = memidsmk.ToArray();
			memidsmk.Close();

			return bytes;
		}

		/// <summary>
		/// 从字节数组解密字符串
		/// </summary>
		/// <param name="CypherText">已加密的字节数组</param>
		/// <returns>已解密的字符串</returns>
		public static string DecryptByteToStr(byte[] CypherText)
		{
			MemoryStream memidsmk = new MemoryStream(CypherText);

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			CryptoStream idscs = new CryptoStream(memidsmk, 
												  des.CreateDecryptor(DESKey, DESKey), 
												  CryptoStreamMode.Read);

			StreamReader sw = new StreamReader(idscs);
			// Reading to the end forces the CryptoStream to check and strip the padding. Bytes
			// that were not produced with DESKey throw here.
			string str = TrimLastNewLine(sw.ReadToEnd());

			sw.Close();
			idscs.Close();
			memidsmk.Close();

			return str;
		}

		/// <summary>
		/// 将对象序列化到文件，可以将不需要被修改的任何对象加密后存储到文件中
		/// </summary>
		/// <param name="data">要被序列化保存到文件的对象数据</param>
		/// <param name="filePath">文件路径</param>
		public static void Serialize(object data, string filePath)
		{
			try
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();

				FileStream file = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
				CryptoStream serializeStream = new CryptoStream(file, 
																des.CreateEncryptor(DESKey, DESKey), 
																CryptoStreamMode.Write);

				// The object graph is written straight into the encrypting stream, so the type of
				// data must be serializable by BinaryFormatter.
				BinaryFormatter format = new BinaryFormatter();
				format.Serialize(serializeStream, data);
					
				// Closing the CryptoStream writes the final padded block before the file is
				// closed.
				serializeStream.Close();
				file.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}							   
		/// <summary>
		/// 从文件里反序列化对象
		/// </summary>
		/// <param name="filePath">文件路径</param>
		/// <returns>序列化后得到的对象实例，需要进行强制类型转换</returns>
		public static object Deserialize(string filePath)
		{
			// This placeholder is never returned: either Deserialize replaces it or the exception
			// is rethrown.
			object obj = new object();

			try
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();

				FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
				CryptoStream serializeStream = new CryptoStream(file, 
																des.CreateDecryptor(DESKey, DESKey), 
																CryptoStreamMode.Read);

				//从文件中读取数据，并进行反序列化
				BinaryFormatter format = new BinaryFormatter();															  
				obj = format.Deserialize(serializeStream);

				file.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return obj;														  
		} 

		/// <summary>
		/// 将DataSet对象加密使用XML方式输出到文件，XML采用Xml Serializer方式序列化
		/// </summary>
		/// <param name="objDataSet">要操作的DataSet对象</param>
		/// <param name="outXmlFilePath">XML输出文件路径</param>
		public static void EncryptDataSetToXml(DataSet objDataSet, string outXmlFilePath)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();

			FileStream file = new FileStream(outXmlFilePath, FileMode.OpenOrCreate, FileAccess.Write);
			CryptoStream serializeStream = new CryptoStream(file, 
															des.CreateEncryptor(DESKey, DESKey), 
															CryptoStreamMode.Write);
			// XmlSerializer writes XML text through the StreamWriter into the DES stream. Closing
			// the writer closes the CryptoStream and the file in turn, and that writes the last
			// block.
			StreamWriter streamWriter = new StreamWriter(serializeStream);

			//定义XML 序列化类
			XmlSerializer objXmlSerial = null;
			objXmlSerial = new XmlSerializer(typeof(DataSet));
			objXmlSerial.Serialize(streamWriter,objDataSet);

			streamWriter.Close();
		}
		/// <summary>
		/// 从加密的XML文件里反序列化出DataSet对象
		/// </summary>
		/// <param name="inXmlFilePath">XML的输入文件</param>
		/// <returns>输出的DataSet对象</returns>
		public static DataSet DecryptDataSetFromXml(string inXmlFilePath)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();

			FileStream file = new FileStream(inXmlFilePath, FileMode.Open, FileAccess.Read);
			CryptoStream serializeStream = new CryptoStream(file, 
															des.CreateDecryptor(DESKey, DESKey), 
															CryptoStreamMode.Read);
			TextReader streamReader = new StreamReader(serializeStream);

			XmlSerializer objXmlSerial = null;
			objXmlSerial = new XmlSerializer(typeof(DataSet));

			try
			{
				// Decryption happens as the serializer reads. The finally block closes the reader
				// and the streams under it even when deserialization throws.
				return (DataSet)objXmlSerial.Deserialize(streamReader);
			}
			finally
			{
				streamReader.Close();
			}
		} 																																					

		/// <summary>
		/// 加密字符串
		/// </summary>
		public static string Encrypt(string toEncrypt, string key)			
		{			
			// The UTF-8 bytes of key become the AES key, so they must be 16, 24 or 32 bytes long
			// or the assignment to Key throws. For example, 16 ASCII characters give a 128-bit
			// key.
			byte[] keyArray = Encoding.UTF8.GetBytes( key );			
			byte[] toEncryptArray = Encoding.UTF8.GetBytes( toEncrypt );			
			RijndaelManaged rDel = new RijndaelManaged();			
			rDel.Key = keyArray;			
			// In ECB mode no IV is used, so equal inputs with equal keys give equal output. PKCS7
			// pads "hello" (5 bytes) to one 16-byte block, which is 24 Base64 characters.
			rDel.Mode = CipherMode.ECB;			
			rDel.Padding = PaddingMode.PKCS7;			
			
			
			ICryptoTransform cTransform = rDel.CreateEncryptor();			
			byte[] resultEncrypt = cTransform.TransformFinalBlock( toEncryptArray, 0, toEncryptArray.Length );		

			// Unlike the stream-based methods, no newline is added here, so Decrypt returns the
			// exact original text.
			return Convert.ToBase64String( resultEncrypt , 0 , resultEncrypt.Length );		
		}

		/// <summary>
		/// 解密字符串
		/// </summary>
		public static string Decrypt(string toDecrypt, string key)
		{	
			byte[] keyArray = Encoding.UTF8.GetBytes( key );

			// toDecrypt must be Base64 produced by Encrypt with the same key string. Otherwise
			// decoding or padding removal throws, and this method does not catch it.
			byte[] toEncryptArray = Convert.FromBase64String( toDecrypt );

			RijndaelManaged rDel = new RijndaelManaged();
			rDel.Key = keyArray;
			rDel.Mode = CipherMode.ECB;
			rDel.Padding = PaddingMode.PKCS7;

			ICryptoTransform cTransform = rDel.CreateDecryptor();
			byte[] resultArray = cTransform.TransformFinalBlock( toEncryptArray, 0, toEncryptArray.Length );

		
			return Encoding.UTF8.GetString( resultArray );
		}



	}
}
