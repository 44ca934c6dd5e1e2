namespace PelbeLix
{
    /// <summary>
    /// Lets controls outside the form report changes to the open Form1.
    /// </summary>
    public static class DisplaysDataconnector
    {
        /// <summary>
        /// Marks the open form changed, which enables Apply and Ok.
        /// </summary>
        public static void ChangesMade()
        {
            if (Form1.Instance != null)
            {
                Form1.Instance.WasChanged = true;
            }
        }
    }
}
