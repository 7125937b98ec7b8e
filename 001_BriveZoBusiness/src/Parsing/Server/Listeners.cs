/*
 * Typed list of ShoutcastListener items built on CollectionBase, serialized by XmlSerializer under
 * a LISTENERS root element.
 */
using System.Collections;
using System.Xml.Serialization;


namespace BriveZo.Business.Parsing.Server
{
    [XmlRoot("LISTENERS")]
    [XmlType]
    public class Listeners : CollectionBase
    {
        public Listeners ()
        {
        }

        public void Add(ShoutcastListener listener)
        {
            List.Add(listener);
        }

        /// <summary>
        /// Indexes outside 0 to Count-1 are ignored instead of throwing.
        /// </summary>
        public void Remove(int index)
        {
            if (index < Count && index >= 0)
            {
                List.RemoveAt(index);
            }
        }

        public ShoutcastListener this[int index]
        {
            get { return (ShoutcastListener)List[index]; }
        }

        /// <summary>
        /// Builds a new collection holding all of first's items and then all of second's; neither
        /// operand changes.
        /// </summary>
        public static Listeners operator +(Listeners first, Listeners second)
        {
            Listeners result = new Listeners();

            foreach (ShoutcastListener listener in first)
            {
                result.Add(listener);
            }

            foreach (ShoutcastListener listener in second)
            {
                result.Add(listener);
            }

            return result;
        }

    }
}
