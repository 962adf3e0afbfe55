/*
 * Prints, for each argument, its cipher text, that text deciphered, and the Base64 of its ciphered
 * UTF-8 bytes.
 */
using System;
using System.Text;
using Cipher;

foreach (string text in args)
{
    string cipherText = Crypt.Cipher(text);
    Console.WriteLine(cipherText);
    Console.WriteLine(Crypt.DeCipher(cipherText));
    Console.WriteLine(Convert.ToBase64String(Crypt.Cipher(Encoding.UTF8.GetBytes(text))));
}
