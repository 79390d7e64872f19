using System;
using System.IO;

namespace Cysator.Tests
{
    /// <summary>Points CPL_CFG_FILE at a new store file of the test's own, and back at the end.</summary>
    public abstract class StoreFile : IDisposable
    {
        private readonly string before = Environment.GetEnvironmentVariable("CPL_CFG_FILE");
        protected readonly string file = Path.Combine(Path.GetTempPath(), "cpl_cfg_" + Guid.NewGuid().ToString("N") + ".xml");

        protected StoreFile()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", file);
        }

        public virtual void Dispose()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", before);
            File.Delete(file);
        }
    }
}
