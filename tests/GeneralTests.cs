/*
 * Checks General.FileInUse on a temporary file: true while another stream holds it unshared, false
 * once released, and false after deletion, without recreating it.
 */
using System.IO;
using Fudelo;
using Xunit;

namespace Tests
{
    public class GeneralTests
    {
        [Fact]
        public void FileInUseOnlyWhenAnotherHolderLocksIt()
        {
            string path = Path.GetTempFileName();
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.True(General.FileInUse(path));
            Assert.False(General.FileInUse(path));

            File.Delete(path);
            Assert.False(General.FileInUse(path));
            Assert.False(File.Exists(path));
        }
    }
}
