using Newtonsoft.Json;
using System.Reflection;

namespace CyviTec.Model
{
    /// <summary>
    /// Helpers built on JSON round-trips and reflection, so only public, serializable properties
    /// take part.
    /// </summary>
    public class BaseModel
    {
        /// <summary>
        /// T may differ from the runtime type. Properties whose names match are carried over and
        /// the rest are dropped.
        /// </summary>
        public T Clone<T>()
        {
            var res = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(this));
            return res;
        }

        /// <summary>
        /// Reads every property of this object's runtime type from the instance's property of the
        /// same name. The instance must have properties of those names.
        /// </summary>
        public void Copy<T>(T instance)
        {
            foreach (var sourceProperty in this.GetType().GetProperties())
            {
                var val = instance.GetType().GetProperty(sourceProperty.Name).GetValue(instance, null);
                sourceProperty.SetValue(this, val);
            }
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
