// Stand-in for Windows named shared memory, which .NET refuses on other systems.
// A map name stands for a file of that name in the temp folder, mapped into each process;
// the creator removes it when it is disposed or its process ends or is stopped, as the region vanishes on Windows.
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

internal sealed class MemoryMappedFile : IDisposable
{
    private readonly System.IO.MemoryMappedFiles.MemoryMappedFile map;
    private readonly string createdPath;
    private readonly PosixSignalRegistration[] signals;

    private MemoryMappedFile(string path, FileMode mode, long capacity)
    {
        var file = new FileStream(path, mode, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
        if (mode == FileMode.CreateNew)
        {
            createdPath = path;
            AppDomain.CurrentDomain.ProcessExit += Remove;
            signals = Array.ConvertAll(new[] { PosixSignal.SIGINT, PosixSignal.SIGTERM, PosixSignal.SIGHUP },
                signal => PosixSignalRegistration.Create(signal, context => File.Delete(path)));
        }
        map = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateFromFile(
            file, null, capacity, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
    }

    public static MemoryMappedFile CreateNew(string mapName, long capacity)
    {
        return new MemoryMappedFile(Path.Combine(Path.GetTempPath(), mapName), FileMode.CreateNew, capacity);
    }

    public static MemoryMappedFile OpenExisting(string mapName)
    {
        return new MemoryMappedFile(Path.Combine(Path.GetTempPath(), mapName), FileMode.Open, 0);
    }

    public MemoryMappedViewStream CreateViewStream()
    {
        return map.CreateViewStream();
    }

    public MemoryMappedViewStream CreateViewStream(long offset, long size)
    {
        return map.CreateViewStream(offset, size);
    }

    private void Remove(object sender, EventArgs e)
    {
        File.Delete(createdPath);
    }

    public void Dispose()
    {
        if (createdPath != null)
        {
            Remove(this, EventArgs.Empty);
            AppDomain.CurrentDomain.ProcessExit -= Remove;
            Array.ForEach(signals, signal => signal.Dispose());
        }
        map.Dispose();
    }
}
