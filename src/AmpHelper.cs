/*
 * Groups double samples by integer hit level and averages them. Init replaces the list with one
 * empty entry per level, dropping any collected values, and Calc then stores each entry's mean in
 * AVG.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public class AmpHelper { 



    public List<Amps> Amplitudes=new List<Amps>();

    public void Init()
    {
        this.Amplitudes = new List<Amps>();
        // Levels 5 through 35 inclusive, so 31 entries; 36 is excluded.
        for (int i = 5; i < 36; i++)
        {
            this.Amplitudes.Add(new Amps { HitLevel = i, AVG = 0, Values = new List<double>() });
        }
    }
    public void Calc()
    {
        // The average of each hit level's collected values; a level without values stays 0.
        foreach (var amps in this.Amplitudes)
        {
            amps.AVG = amps.Values.Any() ? amps.Values.Average() : 0;
        }
    }
    }
    public class Amps {
        public int HitLevel { get; set; }
        public double AVG { get; set; }

        public List<double> Values{ get; set; }
    }
}
