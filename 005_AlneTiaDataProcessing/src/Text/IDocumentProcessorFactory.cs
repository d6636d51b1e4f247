/*
 * Creates the four kinds of document processor, a parser, a transformer, a normalizer and a
 * validator, which parallel the four ParserStrategy values.
 */
namespace AlneTia.Data.Processing.Text {
    public interface IDocumentProcessorFactory {
        IDocumentParser CreateParser();
        
        IDocumentTransformer CreateTransformer();
        
        IDocumentNormalizer CreateNormalizer();

        IDocumentValidator CreateValidator();
    }
}
