// Stand-in for Volo.Abp.Authorization (not served here): the members this project calls. Grants and
// sign-in are not rebuilt: a permission is granted when it is defined and its state checkers pass.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }

    public class AbpAuthorizationException : AbpException
    {
        public AbpAuthorizationException(string message)
            : base(message)
        {
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public List<PermissionGroupDefinition> Groups { get; } = new();

        /// <summary>
        /// The name and display name are ignored here; ABP's context keeps each group under its
        /// name.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
        {
            var group = new PermissionGroupDefinition();
            Groups.Add(group);
            return group;
        }
    }

    public class PermissionGroupDefinition
    {
        private readonly List<PermissionDefinition> _permissions = new();

        public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            var permission = new PermissionDefinition(name);
            _permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            return _permissions.SelectMany(WithChildren).ToList();
        }

        private static IEnumerable<PermissionDefinition> WithChildren(PermissionDefinition permission)
        {
            return permission.Children.SelectMany(WithChildren).Prepend(permission);
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }
        public List<PermissionDefinition> Children { get; } = new();
        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition(string name)
        {
            Name = name;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            var child = new PermissionDefinition(name);
            Children.Add(child);
            return child;
        }
    }

    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    public class PermissionChecker : IPermissionChecker, ITransientDependency
    {
        private readonly IEnumerable<IPermissionDefinitionProvider> _providers;
        private readonly ISimpleStateCheckerManager<PermissionDefinition> _stateCheckerManager;

        public PermissionChecker(IEnumerable<IPermissionDefinitionProvider> providers, ISimpleStateCheckerManager<PermissionDefinition> stateCheckerManager)
        {
            _providers = providers;
            _stateCheckerManager = stateCheckerManager;
        }

        /// <summary>
        /// This grants any defined permission whose state checkers pass, for every caller; ABP's
        /// checker also consults its permission value providers, such as user and role grants, and
        /// refuses when none grants it.
        /// </summary>
        public async Task<bool> IsGrantedAsync(string name)
        {
            var context = new PermissionDefinitionContext();
            foreach (var provider in _providers)
            {
                provider.Define(context);
            }

            var permission = context.Groups.SelectMany(group => group.GetPermissionsWithChildren()).FirstOrDefault(p => p.Name == name);
            return permission != null && await _stateCheckerManager.IsEnabledAsync(permission);
        }
    }
}
