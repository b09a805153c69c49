/*
 * Reads and writes shipment locations, using a Deleted timestamp as a soft delete instead of
 * removing rows. GetAll returns only rows with no Deleted value, ordered by name. Delete stamps
 * the current time on a row, and Update inserts or changes a row and returns its id. Each method
 * uses a new data context and submits its own changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class ShipmentLocationRepository : IShipmentLocationRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;

        public ShipmentLocationRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        public IList<ShipmentLocation> GetAll()
        {
            // Rows with a Deleted time set are left out, so soft-deleted locations never appear
            // here.
            return dataContextProvider.GetNewDataContext().ShipmentLocationEntities.Where(x => x.Deleted == null).OrderBy(x => x.Name).Select(CreateShipmentLocation).ToList();
        }

        public void Delete(Guid id)
        {
            var db = dataContextProvider.GetNewDataContext();
            // An unknown id does nothing. A location that is already deleted gets its Deleted time
            // overwritten with the current time.
            var shipmentLocation = db.ShipmentLocationEntities.FirstOrDefault(x => x.Id == id);
            if (shipmentLocation != null)
            {
                shipmentLocation.Deleted = clock.Now;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Works as an insert or update. A known id updates the four address fields, an id that is
        /// not in the table is inserted with that same id, and a missing id gets a new sequential
        /// id. Deleted is never touched, so updating a soft-deleted location leaves it hidden from
        /// GetAll.
        /// </summary>
        public Guid Update(ShipmentLocation shipmentLocation)
        {
            var db = dataContextProvider.GetNewDataContext();
            Guid shipmentLocationId;
            if (shipmentLocation.Id != null)
            {
                var entity = db.ShipmentLocationEntities.FirstOrDefault(x => x.Id == shipmentLocation.Id);
                if (entity != null)
                {
                    entity.Name = shipmentLocation.Name;
                    entity.City = shipmentLocation.City;
                    entity.PostCode = shipmentLocation.PostCode;
                    entity.Address = shipmentLocation.Address;
                    shipmentLocationId = entity.Id;
                }
                else
                {
                    entity = CreateEntity(shipmentLocation);
                    // CreateEntity assigns a new id, which is replaced here so the caller's id is
                    // kept.
                    entity.Id = shipmentLocation.Id.Value;
                    db.ShipmentLocationEntities.InsertOnSubmit(entity);
                    shipmentLocationId = entity.Id;
                }
            }
            else
            {
                var entity = CreateEntity(shipmentLocation);
                shipmentLocationId = entity.Id;
                db.ShipmentLocationEntities.InsertOnSubmit(entity);
            }
            db.SubmitChanges();
            return shipmentLocationId;
        }

        private static ShipmentLocation CreateShipmentLocation(ShipmentLocationEntity entity)
        {
            return new ShipmentLocation
                   {
                       Id = entity.Id,
                       Name = entity.Name,
                       Address = entity.Address,
                       PostCode = entity.PostCode,
                       City = entity.City,
                   };
        }

        private static ShipmentLocationEntity CreateEntity(ShipmentLocation shipmentLocation)
        {
            return new ShipmentLocationEntity
                   {
                       Id = SequentialGuid.NewGuid(),
                       Address = shipmentLocation.Address,
                       City = shipmentLocation.City,
                       Name = shipmentLocation.Name,
                       PostCode = shipmentLocation.PostCode
                   };
        }
    }
}
