/*
 * Reads a line from the console, writes its bytes into a new 1024-byte non-persisted memory-mapped
 * region named "mappedImage", and holds the region open until Enter is pressed so another process
 * can open it by that name.
 */
using System;
using System.IO.MemoryMappedFiles;
using CommonLib;

namespace Application1
{
    class Program1
    {
        static void Main(string[] args)
        {
            Console.Title = "Program 1";
            string data = string.Empty;
            Console.WriteLine("Günün mesajını giriniz");
            data = Console.ReadLine();
            // CreateNew throws if a map with this name already exists, and the map disappears once
            // disposed.
            using (MemoryMappedFile mappedFile = MemoryMappedFile.CreateNew("mappedImage", 1024))
            {
                byte[] bytes = null;
              
                    using (MemoryMappedViewStream stream = mappedFile.CreateViewStream())
                    {
                        // Helper converts the text to bytes, which are written from offset zero.
                        bytes = Helper.CreateByteArray(data);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                Console.WriteLine("Program 1 {0} byte uzunluğunda içeriği Non Persisted Memory-Mapped dosyaya yazdı.\nProgram 2' yi çalıştırın",bytes.Length);
                // Waiting here inside the using block keeps the map alive while the second program
                // reads it.
                Console.ReadLine();
            }
            
        }
    }
}
