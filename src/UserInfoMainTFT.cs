namespace UserInfo
{
    /// <summary>
    /// The Add form bound to device 2 (TFT Device).
    /// </summary>
    public class UserInfoMainTFT : Add
    {
        public UserInfoMainTFT() : base(2)
        {
            this.Text = "TFT Device";
        }
    }
}
