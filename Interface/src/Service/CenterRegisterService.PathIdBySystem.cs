/*
 * Builds two bracketed, comma-joined lists from nine comma-separated inputs, one per body system.
 * Each non-blank input goes through GetPathIdOnlyInfo with that system's dictionary. That helper
 * hands back each segment already quoted and ending in a comma, so segments are appended here in a
 * fixed order, Reproductive first and Other last. The final comma is trimmed once at the end. A
 * system whose input holds a token with no match and no empty-string fallback adds nothing, while
 * the other systems are still included.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.UI;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        private static List<string> GetPathIdInfo(string Reproductive, string Lymph, string Digestive, string Urinary, string Bones,
            string Nervous, string Respiratory, string Skin, string Other)
        {
            // Stays empty unless at least one system contributed; otherwise it holds exactly two
            // strings, index 0 the mapped dictionary values and index 1 the input tokens.
            List<string> result = new List<string>();

            // Set once any system yields a two-element answer, and only then is result filled.
            bool temp = false;
            string PathId = string.Empty;
            string PathName = string.Empty;
            // Every argument must be non-null because Trim is called on it. A blank input skips
            // the lookup, and a lookup that returns an empty list (Count 0) is ignored.
            if (Reproductive.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Reproductive, PathReproductiveSet);
                if (temp_path.Count == 2)
                {
                    // Index 0 from GetPathIdOnlyInfo is the quoted dictionary values and index 1
                    // the quoted input tokens, so PathId collects values and PathName collects
                    // tokens.
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (Lymph.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Lymph, PathLymphSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }
            if (Digestive.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Digestive, PathDigestiveSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (Urinary.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Urinary, PathUrinarySet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }
            if (Bones.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Bones, PathBonesSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (Nervous.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Nervous, PathNervousSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }
            if (Respiratory.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Respiratory, PathRespiratorySet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (Skin.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Skin, PathSkinSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (Other.Trim() != string.Empty)
            {
                List<string> temp_path = GetPathIdOnlyInfo(Other, PathOtherSet);
                if (temp_path.Count == 2)
                {
                    PathId += temp_path[0];
                    PathName += temp_path[1];
                    temp = true;
                }
            }

            if (temp)
            {
                // Example: Reproductive "a,b" mapping to X and Z plus Skin "c" mapping to Y leave
                // PathId as "X","Z","Y", with a trailing comma, and give result[0] ["X","Z","Y"]
                // and result[1] ["a","b","c"].
                result.Add("[" + PathId.TrimEnd(',') + "]");
                result.Add("[" + PathName.TrimEnd(',') + "]");
            }

            return result;
        }
    }
}
