/*
 * Holds a user's profile settings: MnemonicPreference starts as Description, and ShowFrequency
 * always reads true.
 */
using GARRALIN.DataInsight.Database.Edx.Contracts;

namespace Models.Profile
{
    public class UserProfileModel : IUserProfileModel
    {
        public UserProfileModel()
        {
            MnemonicPreference = MnemonicPreference.Description;
        }

        public MnemonicPreference MnemonicPreference { get; set; }

        /// <summary>
        /// The setter discards assignments, so setting false has no effect.
        /// </summary>
        public bool ShowFrequency { get { return true; } set { /* do nothing */ } }
    }
}
