/*
 * Generic contracts for models that update themselves from a JSON value and expose a typed key.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using SmartApp.State;

namespace SmartApp.Model
{
    #region Common interfaces
    public interface IJsonConvertable<TJSON>
    {
        void UpdateFromJson(TJSON jobject);
    }

    public interface IKey<TKey>
    {
        TKey Key { get; }
    }
    #endregion
}
