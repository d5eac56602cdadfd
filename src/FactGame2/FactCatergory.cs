/*
 * Numbers twenty-seven fact categories from zero with no gaps, so each value can serve directly as
 * an index.
 */
namespace FactGame2
{
    public enum FactCatergory
    {
        Animals = 0,
        Cars = 1,
        Celebrities = 2,
        Companies = 3,
        Countries = 4,
        Crime = 5,
        Entertainment = 6,
        Food = 7,
        Health = 8,
        History = 9,
        Holidays = 10,
        Language = 11,
        Laws = 12,
        Math = 13,
        Medical = 14,
        Military = 15,
        Miscellaneous = 16,
        Television = 17,
        Nature = 18,
        Places = 19,
        Products = 20,
        Professions = 21,
        Science = 22,
        Sex = 23,
        Sports = 24,
        Technology = 25,
        TheWorld = 26,

        /// <summary>
        /// Equals the number of categories above it, so it can bound loops or size arrays over
        /// them.
        /// </summary>
        MaxTypes = 27,
    }
}
