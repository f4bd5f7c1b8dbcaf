/*
 * Defines map and beacon contracts. An ILocalDrateza root is initialized with a customer and an
 * API key, takes a host name, returns maps by id and a beacon scanner, and can be reset or have
 * its cache cleared. Callers add maps to the scanner and remove them, start and stop it, and
 * receive lists of ranged beacons through RangeBeacons. Each ranged beacon pairs a distance with a
 * beacon code, int floor and coordinates. Entities are named shapes with a base type, centre and
 * point list. Maps return them overall or inside a shape at a position and floor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SmartApp.Model;

namespace SmartApp.State
{
    #region Common interfaces
    public interface IDratezaEntity
    {
        string Id { get; }
        string Name { get; }
        string BaseType { get; }
        LatLng Center { get; }
        IList<LatLng> Points { get; }
    }

    public interface IDratezaBeacon
    {
        string BeaconCode { get; }
        int Floor { get; }
        LatLng Coordinates { get; }
    }

    public interface IDratezaRangedBeacon
    {
        double Distance { get; }
        IDratezaBeacon Beacon { get; }
    }

    public interface IDratezaBeaconScanner
    {
        Task<bool> AddMap(IDratezaMap map);
        void RemoveMap(IDratezaMap map);
        void Start();
        void Stop();

        event System.EventHandler<IList<IDratezaRangedBeacon>> RangeBeacons;
    }

    public interface IDratezaMap
    {
        string Id { get; }
        /// <summary>
        /// Floor is a double here, while IDratezaBeacon.Floor is an int.
        /// </summary>
        Task<IList<IDratezaEntity>> EntitiesInShape(LatLng position, double floor);
        Task<IList<IDratezaEntity>> Entities();
        double DistanceTo(LatLng latLng);

    }

    public interface ILocalDrateza
    {
        Task<bool> Initialize(string customer, string apiKey);
        void Reset();
        void ClearCache();
        IDratezaBeaconScanner GetBeaconScanner();

        IDratezaMap GetMapWithId(string id);
        IList<IDratezaMap> GetMaps();

        void SetHostName(string hostName);
        string GetVersionString();
    }
    #endregion
}
