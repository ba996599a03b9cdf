/*
 * Checks that a RecordSet stores its records in a file where their text isn't readable as UTF-8,
 * and that the records load back only under the same key-name list.
 */
using System.IO;
using System.Text;
using ErrorHandler;
using FileManager;
using SafePull.Forms;
using SafePull.Model;
using Xunit;

namespace SafePull.Tests
{
    public class RecordFileTests
    {
        public RecordFileTests()
        {
            Assert.NotNull(TestSupport.DataFolder);
        }

        [Fact]
        public void RecordSetIsWrittenEncryptedAndReadBackOnlyWithItsKey()
        {
            string path = TestSupport.TempFile(".dat");
            RecordSet written = new RecordSet(path, new string[] { "Test.dat" }, 4);
            // The name holds XML-special characters and quotes, so the round trip shows they
            // survive storage unchanged.
            written.UpdateRecord(new Material("Copper <&> \"pure\"", .008f, true, written.NextKey), false);
            written.UpdateRecord(new Material("Al - Hard", .006f, false, written.NextKey), true);

            Assert.DoesNotContain("Copper", Encoding.UTF8.GetString(File.ReadAllBytes(path)));

            RecordSet read = new RecordSet(path, new string[] { "Test.dat" }, 4);
            Assert.True(read.LoadRecords());
            // Two records were added with keys 0 and 1, so the loaded set's next key is 2.
            Assert.Equal(2, read.NextKey);
            Material material = new Material(read.GetRecord(0));
            Assert.Equal("Copper <&> \"pure\"", material.MaterialName);
            Assert.Equal(.008f, material.StressConstant);
            Assert.False(new Material(read.GetRecord(1)).Active);

            // A different key-name list and a missing file both make LoadRecords return false.
            Assert.False(new RecordSet(path, new string[] { "Other.dat" }, 4).LoadRecords());
            Assert.False(new RecordSet(path + ".missing", new string[] { "Test.dat" }, 4).LoadRecords());
            // Clears the shared error message so later tests that check
            // MessageHandler.ErrorMessage start empty.
            MessageHandler.ClearErrorMessage();
        }
    }
}
