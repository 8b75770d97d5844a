namespace PdeClassLibrary
{
    // Constructed by the pages; none of its members is called.
    public class clsValidInput
    {
    }
}
