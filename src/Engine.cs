using System;
using System.Collections;

namespace ShowMeDll
{
    /// <summary>
    /// The hazmats on the load, in the engine's order. frmEditPSNMark passes a combo index
    /// straight to GetHazmat, so the caller adds them in the order of its "ID - PSN" list.
    /// </summary>
    public class Engine
    {
        private ArrayList hazmats = new ArrayList();

        public void AddHazmat(Hazmat hazmat)
        {
            hazmats.Add(hazmat);
        }

        public int GetNumHazmats()
        {
            return hazmats.Count;
        }

        public Hazmat GetHazmat(int index)
        {
            return (Hazmat)hazmats[index];
        }
    }
}
