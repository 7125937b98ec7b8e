/*
 * Callback that receives a ParsingException produced while parsing.
 */
namespace BriveZo.Business.Parsing {

    public delegate void ParsingErrorHandler(ParsingException ex);
}
