// Stand-in for CodeStage Anti-Cheat Toolkit's obscured types: ObscuredDouble and ObscuredBool keep their
// value XOR-ed with a random key per instance (never plain in memory) and convert implicitly to and from
// double / bool, which is all the game uses.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredDouble
	{
		private long key, hidden;   // default(ObscuredDouble) decodes to 0

		public ObscuredDouble(double value)
		{
			key = System.Random.Shared.NextInt64();
			hidden = System.BitConverter.DoubleToInt64Bits(value) ^ key;
		}

		public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
		public static implicit operator double(ObscuredDouble value) { return System.BitConverter.Int64BitsToDouble(value.hidden ^ value.key); }
		public override string ToString() { return ((double)this).ToString(); }
	}

	public struct ObscuredBool
	{
		private byte key, hidden;   // default(ObscuredBool) decodes to false

		public ObscuredBool(bool value)
		{
			key = (byte)System.Random.Shared.Next(256);
			hidden = (byte)((value ? 1 : 0) ^ key);
		}

		public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
		public static implicit operator bool(ObscuredBool value) { return (value.hidden ^ value.key) != 0; }
		public override string ToString() { return ((bool)this).ToString(); }
	}
}
