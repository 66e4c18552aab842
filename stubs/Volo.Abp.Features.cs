// Stand-in for Volo.Abp.Features (not served here): the members this project calls. A feature's
// value is the configuration key "Features:<name>", else its default.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public class AbpFeaturesModule : AbpModule
{
}

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString displayName);
}

public class FeatureDefinitionContext : IFeatureDefinitionContext
{
    public List<FeatureGroupDefinition> Groups { get; } = new();

    public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName)
    {
        var group = new FeatureGroupDefinition();
        Groups.Add(group);
        return group;
    }
}

public class FeatureGroupDefinition
{
    public Dictionary<string, string> DefaultValues { get; } = new();

    public void AddFeature(string name, string defaultValue, LocalizableString displayName, LocalizableString description, ToggleStringValueType valueType)
    {
        DefaultValues[name] = defaultValue;
    }
}

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}

public class FeatureChecker : IFeatureChecker, ITransientDependency
{
    private readonly IConfiguration _configuration;
    private readonly IEnumerable<IFeatureDefinitionProvider> _providers;

    public FeatureChecker(IConfiguration configuration, IEnumerable<IFeatureDefinitionProvider> providers)
    {
        _configuration = configuration;
        _providers = providers;
    }

    public Task<bool> IsEnabledAsync(string name)
    {
        var context = new FeatureDefinitionContext();
        foreach (var provider in _providers)
        {
            provider.Define(context);
        }

        // Here an undefined name gives false, and values come from configuration and then
        // defaults; ABP instead resolves values through its feature value providers, such as
        // tenant and edition, and throws for an undefined feature.
        var value = _configuration["Features:" + name] ?? context.Groups.Select(group => group.DefaultValues.GetValueOrDefault(name)).FirstOrDefault(v => v != null);
        return Task.FromResult(bool.TryParse(value, out var enabled) && enabled);
    }
}
