// Stand-ins for Volo.Abp.Localization, .MultiTenancy and .Validation (not served here): the members
// this project calls.
namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString();
        }
    }
}

namespace Volo.Abp.MultiTenancy
{
    public enum MultiTenancySides
    {
        Both
    }
}

namespace Volo.Abp.Validation.StringValues
{
    public class ToggleStringValueType
    {
    }
}
