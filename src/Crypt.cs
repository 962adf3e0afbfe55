using System;
using System.Security.Cryptography;
using System.IO;

namespace Cipher
{
    /// <summary>
    /// All methods share the static Key and IV, so changing either one stops DeCipher from reading
    /// earlier output.
    /// </summary>
    public class Crypt
    {

        //Векторная инициализация
        private static byte[] IV = new byte[8] { 22, 1, 195, 61, 41, 16, 171, 124 };
        //Ключ шифровки дешефровки
        private static byte[] Key = new byte[8] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };

        /// <summary>
        /// Метод шифрования строки
        /// </summary>
        /// <param name="_sourceStr"></param>
        /// <returns></returns>
        public static string Cipher(string _sourceStr)
        {
            string result = "";
            // An empty string returns an empty string without encrypting anything, not even the
            // suffix.
            if (_sourceStr.Length > 0)
            {
                //Добавляем бессмысленную фразу в конец, что бы шифровка
                //получалась непохожая на похожие исходники
                _sourceStr += "Скажи-ка дядя";

                //Преобразуем исходную строку в массив байт
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(_sourceStr);
                //Создаем объект класса  шифрования DES
                DES provider = new DESCryptoServiceProvider();
                //Исходный поток
                MemoryStream memoryStream = new MemoryStream();
                //задаем шифрования
                CryptoStream cryptoStream = new CryptoStream(memoryStream,
                    provider.CreateEncryptor(Key, IV), CryptoStreamMode.Write);
                //Зашифровываем в исходный поток
                cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                //Закрываем поток
                cryptoStream.Close();
                //Считываем строку из исходного потока
                result = Convert.ToBase64String(memoryStream.ToArray());

                memoryStream.Close();
                memoryStream.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Метод дешифровки строки
        /// </summary>
        /// <param name="_sourceCryptStr"></param>
        /// <returns></returns>
        public static string DeCipher(string _sourceCryptStr)
        {
            //Преобразуем входную строку в массив байт
            string result = "";
            if (_sourceCryptStr.Length > 0)
            {

                // Input that is not valid Base64 throws FormatException here.
                byte[] inputByteArray = Convert.FromBase64String(_sourceCryptStr);
                //Создаем исходный поток
                MemoryStream memoryStream = new MemoryStream(inputByteArray);
                //Создаем объект класса  шифрования DES
                using DES provider = new DESCryptoServiceProvider();
                //Создаем расшифровку 
                using ICryptoTransform decryptor = provider.CreateDecryptor(Key, IV);
                using CryptoStream cryptoStream = new CryptoStream(memoryStream,
                    decryptor, CryptoStreamMode.Read);
                //Записываем в выходной поток расшифрованные данные
                using StreamReader streamReader = new StreamReader(cryptoStream);
                // StreamReader defaults to UTF-8, which matches the encoding used in Cipher.
                result = streamReader.ReadToEnd();
                // Cipher(string) always appends this suffix, so it is cut only when present,
                // compared ordinally. Text made some other way comes back unchanged.
                if (result.EndsWith("Скажи-ка дядя", StringComparison.Ordinal))
                    result = result.Substring(0, result.Length - "Скажи-ка дядя".Length);
                memoryStream.Close();
                memoryStream.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Шифруем массив байтов
        /// </summary>
        /// <param name="_sourceByte"></param>
        /// <returns></returns>
        public static byte[] Cipher(byte[] _sourceByte)
        {
            // Null gives null here, while the string methods throw on null at the Length check.
            // This overload adds no suffix.
            if (_sourceByte == null) return null;
            //Создаем объект класса  шифрования DES
            DES provider = new DESCryptoServiceProvider();
            //Исходный поток
            MemoryStream memoryStream = new MemoryStream();
            //задаем шифрования
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                provider.CreateEncryptor(Key, IV), CryptoStreamMode.Write);
            //Зашифровываем в исходный поток
            cryptoStream.Write(_sourceByte, 0, _sourceByte.Length);
            //Закрываем поток
            cryptoStream.Close();
            // cryptoStream.Close must run before this, as it writes the final padded block. DES
            // pads to whole 8-byte blocks, so 5 input bytes give 8, 8 give 16, and an empty array
            // still gives 8.
            byte[] result = memoryStream.ToArray();

            memoryStream.Close();
            memoryStream.Dispose();
            return result;
        }
    }
}
