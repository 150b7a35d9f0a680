/*
 * Opens an existing named memory-mapped file, reads its first 100 bytes and prints them as UTF-8
 * text, pausing for Enter first so another process can create the mapping.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace Application3
{
    class Program3
    {
        static void Main(string[] args)
        {
            Console.Title = "Program 3";
            Console.WriteLine("Program 1 ve 2' yi bekleyiniz"); Console.ReadLine();
            // OpenExisting throws if no mapping with this name exists yet.
            using (MemoryMappedFile memoryMappedFile = MemoryMappedFile.OpenExisting("mappedImage"))
            {
                using (MemoryMappedViewStream readStream = memoryMappedFile.CreateViewStream())
                {
                    byte[] buffer = new byte[100];
                    // Any bytes the view leaves unfilled stay zero and print as NUL characters.
                    readStream.Read(buffer, 0, 100);
                    Console.Write(Encoding.UTF8.GetString(buffer));
                }
                Console.WriteLine("Kapatmak için bir tuşa basınız"); Console.ReadLine();
            }
        }
    }
}
