/*
 * Wraps a pet for the UI and looks up its source data by ID.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class Pet_UI
    {
        public Pet_UI()
        { }
        public Pet_UI(Pet pet)
        {
            PetID = pet.PetID;
            this.Pet = pet;
        }
        public int PetID { get; set; }
        public Pet Pet { get; set; }
        /// <summary>
        /// Looks up the cache by PetID on each read, so a PetID of 0 still triggers a lookup.
        /// </summary>
        public PetSource Data { get { return SourceCache<PetSource>.GetSource(PetID); } }
    }
}
