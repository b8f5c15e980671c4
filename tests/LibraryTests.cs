/*
 * Runs sign-in and trip sharing against the folder named in CALVODOR_LIBRARY_DIR. Once login,
 * loginContinue and contentDocumentComplete have run, the trip is stored as trip0.txt in the
 * format exportFile writes; adding stores trip1.txt, and cancelling the share deletes trip0.txt.
 * With no such folder, login fails and adding does not create it.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sign-in and sharing on the stand-in online trip library.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void SignedInTripIsStoredSharedAndWithdrawn()
        {
            var topo = Temp.Trip();
            string library = Temp.Folder();
            Environment.SetEnvironmentVariable("CALVODOR_LIBRARY_DIR", library);
            Assert.Equal(0, topo.login());
            Assert.Equal(0, topo.loginContinue());
            topo.contentDocumentComplete();
            string stored = Path.Combine(library, "trip0.txt");
            Assert.Equal(Temp.Export(topo), File.ReadAllText(stored));
            topo.tripLibraryAdd();
            Assert.True(File.Exists(Path.Combine(library, "trip1.txt")));
            Assert.Equal(0, topo.cancelTripShare());
            Assert.False(File.Exists(stored));
            // After the share is cancelled, loginCancel returns -1.
            Assert.Equal(-1, topo.loginCancel());
        }

        [Fact]
        public void WithoutALibraryLoginFailsAndNothingIsStored()
        {
            var topo = Temp.Trip();
            string library = Path.Combine(Temp.Folder(), "missing");
            Environment.SetEnvironmentVariable("CALVODOR_LIBRARY_DIR", library);
            Assert.Equal(-1, topo.login());
            topo.tripLibraryAdd();
            Assert.False(Directory.Exists(library));
        }
    }
}
