// Stand-in for I2's ScriptLocalization: it looks terms up in the project's language terms file, Resources/I2Languages.csv (term,text a line).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace I2.Loc;

public static class ScriptLocalization
{
    private static Dictionary<string, string> _terms;

    // Null for an unknown term; the terms are left-to-right, so fixForRTL changes nothing.
    public static string Get(string term, bool fixForRTL)
    {
        _terms ??= ((TextAsset)Resources.Load("I2Languages")).text.Split('\n').Select(line => line.Trim().Split(',', 2))
            .Where(cells => cells.Length == 2).ToDictionary(cells => cells[0], cells => cells[1]);
        return _terms.GetValueOrDefault(term);
    }
}
