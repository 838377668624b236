/*
 * Declares one contract that turns an attribute compare request into a result.
 */
using Telbezo.Index.Service.Model;

namespace Telbezo.Index.Service
{
  public interface IAttributeComparer
  {
    IndexAttributesCompareResult Compare(IndexAttributesCompareRequest request);
  }
}
