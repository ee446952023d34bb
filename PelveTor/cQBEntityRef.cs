/*
 * Defines two types that identify a record by id and name, the second also carrying a quantity and
 * unit of measure. The parameterless constructors clear every field to empty or zero, and both
 * types display the name, falling back to the id.
 */
namespace PelveTor
{
    public class cQBEntityRef
    {
        public string Id;
        public string Name;
        public cQBEntityRef()
        {
            Clear();
        }

        /// <summary>
        /// Stores the arguments as given and does not call Clear, so a null argument stays null.
        /// </summary>
        public cQBEntityRef(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public void Clear()
        {
            Id = "";
            Name = "";
        }

        public override string ToString()
        {
            // A whitespace-only name counts as missing: a name of "  " with id "A1" displays as
            // "A1".
            if (string.IsNullOrWhiteSpace(Name))
            {
                return Id;
            }
            else
            {
                return Name;
            }
        }



    }

    public class cQBEntitiesRef
    {
        public string Id;
        public string Name;
        public int Qty;
        public string UnitOfMeasure;

        public cQBEntitiesRef()
        {
            Clear();
        }

        /// <summary>
        /// When omitted, Qty defaults to 0 and the unit of measure to an empty string.
        /// </summary>
        public cQBEntitiesRef(string id, string name, int qty = 0, string unitofmeasure = "")
        {
            Id = id;
            Name = name;
            Qty = qty;
            UnitOfMeasure = unitofmeasure;
        }

        public void Clear()
        {
            Id = "";
            Name = "";
            Qty = 0;
            UnitOfMeasure = "";
        }

        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                return Id;
            }
            else
            {
                return Name;
            }
        }



    }
}
