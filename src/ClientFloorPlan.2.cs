/*
 * Locally stored floor plan row naming an image, a FloorPlanType and a display name, with an
 * auto-incremented ID.
 */
using System;
using SQLite;
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
    public class ClientFloorPlan : IClientEntity
    {
        public ClientFloorPlan()
        {
        }

        /// <summary>
        /// Sets the three fields directly and leaves ID unset.
        /// </summary>
        public ClientFloorPlan(string imageName, FloorPlanType type, string name)
        {
            this.ImageName = imageName;
            this.Type = type;
            this.Name = name;
        }

        public string ImageName { get; set; }
        public FloorPlanType Type { get; set; }
        public string Name { get; set; }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
    }
}
