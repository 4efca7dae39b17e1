using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public class NativeTests {
	[DllImport("libc")]
	static extern int dup(int fd);
	[DllImport("libc")]
	static extern int dup2(int fd,int fd2);
	[DllImport("libc")]
	static extern int close(int fd);

	[Fact]
	public void WrapperReachesItsNativeFunction(){
		// The native side prints to the process's own standard output, so it is caught there.
		string path=Path.GetTempFileName();
		using(FileStream file=File.OpenWrite(path)){
			int stdout=dup(1);
			dup2((int)file.SafeFileHandle.DangerousGetHandle(),1);
			ShareBanding.ShowRate();
			dup2(stdout,1);
			close(stdout);
		}
		Assert.Equal("_ShowRate\n",File.ReadAllText(path));
	}
}
