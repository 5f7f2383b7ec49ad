/*
 * Checks that CryptHelper's AES string encryption reverses exactly for each sample text and always
 * gives the same output for the same input.
 */
using Xunit;

public class CryptHelperTest
{
	[Fact]
	public void RoundTripsOneBlockSeveralBlocksAndJapanese()
	{
		foreach (string text in new string[] { "short", "a text that is longer than one AES block of sixteen bytes", "海賊船の乗組員", "nul \0 inside" })
			Assert.Equal(text, CryptHelper.AESDecrypt(CryptHelper.AESEncrypt(text)));
		Assert.Equal("TcNhV8Ew4pZJpbF1U4mzxNIXmXAktlhSCRFv6Gx6LrA=", CryptHelper.AESEncrypt("fixed key and iv"));
	}
}
