/*
 * Checks that CoolMaster returns 0 on success, and -1 when closing with nothing open, including
 * after Dispose.
 */
#:package xunit.v3@3.2.2
#:project ../src
using SeltaVel;
using Xunit;

public class CoolMasterTests
{
	[Fact]
	public void OpensAndCloses()
	{
		File.WriteAllText("cm0", "");
		var cm = new CoolMaster();
		Assert.Equal(0, cm.OpenByIndex(0));
		Assert.Equal(0, cm.Close());
		Assert.Equal(-1, cm.Close());
		Assert.Equal(0, cm.OpenByIndex(0));
		cm.Dispose();
		Assert.Equal(-1, cm.Close());
	}

	[Fact]
	public void FailedCloseKeepsHandle()
	{
		var cm = new CoolMaster();
		Assert.NotEqual(0, cm.OpenByIndex(-1));
		Assert.NotEqual(0, cm.Close());
		// A failed close keeps the handle, so closing again must not return the -1 that means
		// nothing is open.
		Assert.NotEqual(-1, cm.Close());
	}
}
