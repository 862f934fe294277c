
/*
 * Pairs a value with a list of child values; children are plain T, not nodes, so nesting stops at
 * one level.
 */
namespace S57Lib.Types.Field
{
    public class TreeNode<T>
    {
        public T Value;
        public List<T> Childs = new List<T>();
    }
}
