/*
 * Stateless static helpers that sum an array, build a Fibonacci sequence, multiply rectangular
 * matrices and fetch a URL's body as UTF-8 text.
 */
using System;
using System.Linq;

namespace Externals
{
    public class TestExtern
    {
        public static double Sum(double[] xs) { return xs.Sum(); }
        public static double[] Fibs(double d)
        {

            // Truncates d toward zero and never goes below 2, so d=5 gives [1,1,2,3,5] and d=0 or
            // negative still gives [1,1].
            int lim = Math.Max(2, (int)d);
            var res = new double[lim];
            double fn_1 = res[0] = 1;
            double fn_2 = res[1] = 1;
            for (int i = 2; i < lim; i++)
            {
                res[i] = fn_1 + fn_2;
                fn_1 = fn_2;
                fn_2 = res[i];
            }
            return res;
        }

        public static double[,] MatMult(double[,] A, double[,] B) {
            var szC1 = A.GetLength(0);
            var sz_a2 = A.GetLength(1); // A[0].size()
            var sz_b1 = B.GetLength(0); // B.size()
            var szC2 = B.GetLength(1); // B[0].size()
            // Inner dimensions must agree, so a 2x3 matrix times a 3x4 matrix yields 2x4; on a
            // mismatch the caller gets null instead of an exception.
            if (sz_a2 == sz_b1) {
                var ret = new double[szC1, szC2];
                for (var I = 0; I < szC1; I++)
                  for (var J = 0; J < szC2; J++) {
                    var Tmp = 0.0;
                    for (var K = 0; K < sz_a2; K++)
                      Tmp += A[I, K] * B[K, J];
                    ret[I, J] = Tmp;
                  }
                return ret;
            }
            return null;
        }

        public static string HttpGet(string address) {
            var client = new System.Net.WebClient();
            var data = client.DownloadData(address);
            // Decodes the raw bytes as UTF-8 whatever charset the server declares.
            return System.Text.Encoding.UTF8.GetString(data);
        }
    }
}
