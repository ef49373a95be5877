// Stand-in for the maker's contracts assembly, which can't be had here: only the members the library uses.
namespace GARRALIN.DataInsight.Database.Edx.Contracts
{
    public interface IUserProfileModel
    {
        MnemonicPreference MnemonicPreference { get; set; }

        bool ShowFrequency { get; set; }
    }

    public enum MnemonicPreference
    {
        Description
    }
}
