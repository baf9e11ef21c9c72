namespace UserInfo
{
    /// <summary>
    /// The Add form bound to device 1 (Black and White Device).
    /// </summary>
    public class UserInfoMainBW : Add
    {
        public UserInfoMainBW() : base(1)
        {
            this.Text = "Black and White Device";
        }
    }
}
