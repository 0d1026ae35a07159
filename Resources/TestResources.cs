/*
 * Declares a public TestResources class that has no members.
 */
namespace Resources
{
    public class TestResources
    {
    }
}
