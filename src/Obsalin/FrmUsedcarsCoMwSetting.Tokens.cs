
/*
 * Gives the settings form a set of public static methods, Token01 through Token24, each of which
 * returns a fixed verbatim string literal. They hold no fields and take no arguments, so they
 * share no state and can be called in any order, even before any form instance exists.
 */
using Sunny.UI;


using System.Windows.Forms;



namespace Obsalin
{
    public partial class FrmUsedcarsCoMwSetting : UIEditForm
    {
        /// <summary>
        /// Each expression-bodied member returns the same literal on every call, and C# interns
        /// literals, so repeated calls yield equal strings.
        /// </summary>
        public static string Token01() => @"x5af2700c4524cd9f8d9edeb7a081e64";
        public static string Token02() => @"xx4d195caec08x7871905071x26x014d";
        public static string Token03() => @"x076063xax30901f82d361beb1x49cb7";
        public static string Token04() => @"feca0d93fdeafbcd8ee5a1deed922ec6";
        public static string Token05() => @"c9b781c372ab3305e15b04c5a5173875";
        public static string Token06() => @"e92c731cfc8ac36ec9b7d4c028a8909f";
        public static string Token07() => @"b21009ad6b6cce4c815651bfe196b866";
        public static string Token08() => @"x7exb3x4xd8fa67ec3e3fdx60943329e";
        public static string Token09() => @"x2dx3x77546325573bf1dd93edf3d74f";
        public static string Token10() => @"ab18b86588faadaef6bfa8f0745b9004";
        public static string Token11() => @"xxx7a7601809f1xx3bxc1dxee918x4f1";
        public static string Token12() => @"x6f2xb605fx06x45c9247df78a75e5ec";
        public static string Token13() => @"b40b84000f463a03d04d3c17174c8864";
        public static string Token14() => @"xdfe7e1a3a88821ded22c6aec0183xd3";
        public static string Token15() => @"xbdc0ex57f59d8b1ff15791fcfxxe192";
        public static string Token16() => @"c9edcc35224008ed750c3a5164edf618";
        public static string Token17() => @"xd4x9f5xf591c6c870b54ad504dc6e78";
        public static string Token18() => @"x74d711a96472fff2fefbd5d4d5a1866";
        public static string Token19() => @"x6397baf826ea57cc8xfe4c8bd97xf2d";
        public static string Token20() => @"xcda05f6864fxbf6e64exdx5ex8bef4d";
        public static string Token21() => @"xccd8x5xff4417fxxcf70536a79de056";
        public static string Token22() => @"x8x33754d0fcccb0dex5x79032e408fx";
        public static string Token23() => @"x9b7xfd1f6795cc74932f40x1ce506ec";
        /// <summary>
        /// Like the others, it is static, so a caller reads it through the class name rather than
        /// through a form instance.
        /// </summary>
        public static string Token24() => @"xcf1a410ef4173da58db46x58585xb8b";
    }
}
