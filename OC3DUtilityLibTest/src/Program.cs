/*
 * Passes an input STL path, an output STL path and nine numeric values once to
 * OC3DUtility.Transform, then exits.
 */
using OC3DUtilityLib;

namespace OC3DUtilityLibTest {
    class Program {
        static void Main(string[] args) {
            string strInputFilePath  = @"F:\PrintShop\data\stl\3DBenchy.stl";
            string strOutputFilePath = @"F:\PrintShop\data\stl\Vase_out.stl";

            bool bRet = OC3DUtilityLib.OC3DUtility.Transform(strInputFilePath, strOutputFilePath, 100.0, 0.0, 2.0, 45.0, 89.0, 0.0, 1.0,  2.0, 1.0);
        }
    }
}
