namespace UserInfo
{
    /// <summary>
    /// The Add form bound to device 3 (IFACE Device).
    /// </summary>
    public class UserInfoMainIFACE : Add
    {
        public UserInfoMainIFACE() : base(3)
        {
            this.Text = "IFACE Device";
        }
    }
}
