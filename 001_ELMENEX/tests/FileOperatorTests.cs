using System.IO;
using Xunit;

namespace ELMENEX.Tests
{
    public class FileOperatorTests
    {
        [Fact]
        public void FilesAreCreatedWrittenAppendedReadAndDeleted()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string file = Path.Combine(folder, "log.txt");

            FileOperator.CreateFolder(folder);
            FileOperator.CreateFile(file);
            Assert.Equal("", FileOperator.ReadFileData(file));
            FileOperator.ReWriteData(file, "first");
            FileOperator.ReWriteData(file, "second");
            FileOperator.AppendData(file, "+more");
            Assert.Equal("second+more", FileOperator.ReadFileData(file));

            FileOperator.DeleteFile(file);
            Assert.False(File.Exists(file));
            FileOperator.DeleteChildFolder(folder);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void ReadingAMissingFileCreatesItEmpty()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            Assert.Equal("", FileOperator.ReadFileData(file));
            Assert.True(File.Exists(file));
            File.Delete(file);
        }

        [Fact]
        public void ParentFolderGoesOnlyWhenEmptyAndChildFolderGoesWithItsItems()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            FileOperator.CreateFolder(Path.Combine(folder, "child"));
            FileOperator.CreateFile(Path.Combine(folder, "child", "data.txt"));

            FileOperator.DeleParentFolder(folder);
            Assert.True(Directory.Exists(folder));
            FileOperator.DeleteChildFolder(folder);
            Assert.False(Directory.Exists(folder));

            FileOperator.CreateFolder(folder);
            FileOperator.DeleParentFolder(folder);
            Assert.False(Directory.Exists(folder));
        }
    }
}
