// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredFloat: a float that the real plug-in keeps
// encrypted in memory. Here it holds the plain value; only the conversions are used.
using System.Globalization;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredFloat
    {
        readonly float value;

        ObscuredFloat(float value) { this.value = value; }

        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat value) { return value.value; }

        public override string ToString() { return value.ToString(CultureInfo.CurrentCulture); }
    }
}
