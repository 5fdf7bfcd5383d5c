/*
 * Maps validator interfaces to validator classes in the dependency container handed to the base
 * provider. The DataContext validator takes only the object being validated. The others also take
 * a DataContext as context, which is what DataContextValidator passes when it asks this provider
 * for a validator for each enum type, enum type extension, type, type extension, entity and entity
 * extension.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    /// <summary>
    /// Validator provider specific for XLibrary Data Services.
    /// </summary>
    internal class DSValidatorProvider
        : ValidatorProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DSValidatorProvider"/> class.
        /// </summary>
        /// <param name="contaner">The contaner.</param>
        public DSValidatorProvider(IDIContainer contaner)
            : base(contaner)
        {
            // Configure runs inside the constructor, so these mappings are in place before the
            // provider instance is returned.
            Configure(config =>
                      {
                          #region DataContext

                          // Single-argument interface: the whole context is validated on its own,
                          // with no separate context object.
                          config.RegisterType<IValidator<DataContext>, DataContextValidator>();

                          #endregion

                          #region Metadata

                          config.RegisterType<IValidator<EnumTypeMetadata, DataContext>, EnumTypeMetadataValidator>();

                          config.RegisterType<IValidator<EnumTypeExtensionMetadata, DataContext>, EnumTypeExtensionMetadataValidator>();

                          config.RegisterType<IValidator<TypeMetadata, DataContext>, TypeMetadataValidator>();

                          config.RegisterType<IValidator<TypeExtensionMetadata, DataContext>, TypeExtensionMetadataValidator>();

                          #endregion

                          #region Entities

                          config.RegisterType<IValidator<Entity, DataContext>, EntityValidator>();

                          config.RegisterType<IValidator<EntityExtension, DataContext>, EntityExtensionValidator>();

                          config.RegisterType<IValidator<PropertyMetadata, DataContext>, PropertyMetadataValidator>();

                          config.RegisterType<IValidator<IEntityDefinition, DataContext>, EntityDefinitionValidator>();

                          #endregion
                      });
        }
    }
}
