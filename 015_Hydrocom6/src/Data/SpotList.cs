/*
 * SpotList wraps a list of Spot objects. Clone builds a new list of Spot.Clone copies, so the list
 * and the Spots are new, while their entries' Text arrays and Measurements stay shared.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;

namespace Hydrocom6.Data
{
    internal class SpotList
    {
        public List<Spot> Items
        {
            get { return items; }
            set { items = value; }
        }
        List<Spot> items = new List<Spot>();
        internal SpotList()
        {
        }
        internal SpotList Clone()
        {
            SpotList SpotList = new SpotList();
            foreach (Spot item in items)
            {
                SpotList.items.Add(item.Clone());
            }
            return SpotList;
        }
    }
        
}
