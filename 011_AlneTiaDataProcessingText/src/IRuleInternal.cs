/*
 * Lets rule code set a cloned rule's InsertAs name, parse chained rules into it, and read its
 * duplicate behavior.
 */
namespace AlneTia.Data.Processing.Text
{
    internal interface IRuleInternal
    {
        void ParseChainedRules(string chainedRules);
        string InsertAs
        {
            get;
            set;
        }

        DuplicateBehavior DuplicateBehavior { get; }
    }
}
