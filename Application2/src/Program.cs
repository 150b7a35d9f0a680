/*
 * Writes the typed input into the shared memory-mapped file "mappedImage", which another process
 * must already have created.
 */
using System;
using System.IO.MemoryMappedFiles;
using CommonLib;

namespace Application2
{
    class Program2
    {
        static void Main(string[] args)
        {
            Console.Title = "Program 2";
            string input= string.Empty;
            Console.WriteLine("Doğum yerinizi giriniz");
            input = Console.ReadLine();

            //Var Olan Bellek Mapping file' ını aç :)

            using (var mappedFile=MemoryMappedFile.OpenExisting("mappedImage"))
            {
                byte[] content=null;
              
                // The view covers bytes 50 to 149, so content longer than 100 bytes cannot be
                // written.
                using (var stream=mappedFile.CreateViewStream(50,100))
                {
                    content = Helper.CreateByteArray(input);
                    stream.Write(content, 0, content.Length);
                }
                Console.WriteLine("Program 2 {0} byte uzunluğunda içeriği Non Persisted Memory-Mapped dosyaya yazdı.\n" +
                                  "Program 3' ü çalıştırın",content.Length);
                // Waiting keeps this handle open, so this process does not release the
                // non-persisted mapping before the next program reads it.
                Console.ReadLine();
            }
        }
    }
}
