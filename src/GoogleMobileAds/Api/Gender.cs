namespace GoogleMobileAds.Api
{
    // Indicates the gender of a user.
    public enum Gender
    {
        // The gender is unknown.
        Unknown,

        // The gender is male.
        Male,

        // The gender is female.
        Female,
    }
}
