using System.Collections.Generic;

namespace VCPLibrary
{
    /// <summary>
    /// A set of parameter ids that belong together in one configuration message.
    /// </summary>
    public class IdGroup
    {
        public class IdGroupEd
        {
            public readonly List<int> Ids = new List<int>();

            public void Add(int id)
            {
                Ids.Add(id);
            }

            // Both ends are included.
            public void AddRange(int first, int last)
            {
                for (int id = first; id <= last; id++)
                    Ids.Add(id);
            }
        }

        public readonly List<int> Ids;

        public IdGroup(IdGroupEd ed)
        {
            Ids = new List<int>(ed.Ids);
        }
    }
}
