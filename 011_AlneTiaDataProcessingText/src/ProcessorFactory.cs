using AlneTia.Data.Processing.Common;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    /// <summary>
    /// Every processor it creates shares one ParserContext, so matches and events go into that
    /// context.
    /// </summary>
    internal class ProcessorFactory : IDocumentProcessorFactory
    {
        #region Attributes

        /// <summary>
        /// Holds the active <see cref="ParserContext"/>
        /// </summary>
        private readonly ParserContext Context;

        #endregion
        #region Construction

        /// <summary>
        /// Constructs an instance from the associated <see cref="ParserContext"/>
        /// </summary>
        public ProcessorFactory(ParserContext context)
        {
            // The context is stored, not copied; processors see its later changes.
            this.Context = context;
        }

        #endregion
        #region IDocumentProcessorFactory Implementation

        /// <summary>
        /// Creates a new <see cref="IDocumentTransformer"/> instance.
        /// </summary>
        /// <returns>a new <see cref="IDocumentTransformer"/> instance.</returns>
        public IDocumentTransformer CreateTransformer()
        {
            return new DocumentTransformer(this.Context);
        }

        /// <summary>
        /// Creates a new <see cref="IDocumentParser"/> instance.
        /// </summary>
        /// <returns>a new <see cref="IDocumentParser"/> instance.</returns>
        public IDocumentParser CreateParser()
        {
            return new DocumentParser(this.Context);
        }

        /// <summary>
        /// Creates a new <see cref="IDocumentNormalizer"/> instance.
        /// </summary>
        /// <returns>a new <see cref="IDocumentNormalizer"/> instance.</returns>
        public IDocumentNormalizer CreateNormalizer()
        {
            return new DocumentNormalizer(this.Context);
        }

        /// <summary>
        /// Creates a new <see cref="IDocumentValidator"/> instance.
        /// </summary>
        /// <returns>a new <see cref="IDocumentValidator"/> instance.</returns>
        public IDocumentValidator CreateValidator()
        {
            return new DocumentValidator(this.Context);
        }
        #endregion
    }
}
