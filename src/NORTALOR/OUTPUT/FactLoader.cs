/*
 * Builds the game's in-memory catalogue of facts and provides helpers that slice it and lay its
 * text out for drawing. ReturnAllGameFacts creates a new List<Fact> on every call and fills it
 * with either a short set or a long set, depending on Guide.IsTrialMode at that moment. The
 * category, rating, text-search and sort helpers all take such a list as an argument. They either
 * build a new list from it or reorder it, so a caller usually loads once and then chains these
 * calls. The two WrapText overloads measure words with the font reached through
 * g_ContentLoader.GET to insert line breaks. ReturnAllFavorites hands back whatever
 * MainGame.GET.LoadFavorites returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FactGame2;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTENT;
using NORTALOR.OUTPUT;

namespace NORTALOR.OUTPUT
{
    /// <summary>
    /// The class declares no instance fields, so calls do not affect one another through this
    /// object. Every method depends only on its arguments, the trial flag, the shared font or
    /// MainGame.GET. Calling the helpers in any order on the same input list gives the same result,
    /// with one exception: the one-argument sort reorders the list it is given.
    /// </summary>
    class FactLoader
    {
        /// <summary>
        /// This is the shared instance that callers use as FactLoader.GET. Because it is static
        /// readonly, the reference is assigned once when the type is initialised and can never be
        /// reassigned. The class still has the implicit public constructor, so other instances can
        /// be created. Since there is no per-instance state, any instance behaves exactly like this
        /// one.
        /// </summary>
        public static readonly FactLoader GET = new FactLoader();


        /// <summary>
        /// Returns a freshly allocated list on every call. Callers can therefore filter it, or sort
        /// it in place with ReturnAllFactsSortedByRating, without affecting lists that other
        /// callers hold. The cost is that all of the Fact objects are rebuilt each time. The trial
        /// branch and the full branch are mutually exclusive. The full branch adds the trial
        /// wordings again, mostly with different leading numbers. Entries keep the exact order of
        /// the Add calls, and every filter below preserves that order.
        /// </summary>
        public List<Fact> ReturnAllGameFacts()
        {
            // The list is only ever appended to. Nothing checks for repeated text, so a wording
            // that is added twice, as some are under different categories, appears twice in the
            // result and in any text search over it.
            List<Fact> list_Facts = new List<Fact>();



            // `type` is the running category. Each Fact is built with whatever value `type` holds
            // at that moment, so reassigning it changes the category of every following Add until
            // the next reassignment. The initial Miscellaneous value matters only in the full
            // branch, whose first Add runs before any reassignment there.
            FactCatergory type = FactCatergory.Miscellaneous;
            
            // Guide.IsTrialMode is the XNA GamerServices trial flag. It is read once per call, so
            // if it changes between calls, only lists built afterwards reflect the new mode. A
            // list obtained earlier keeps the contents of the mode it was built in until the
            // caller asks again.
            if (Guide.IsTrialMode)
            {

                // In this branch the categories are set in no particular order, and Health,
                // Animals, Laws and Miscellaneous are each set twice. That causes no problem,
                // because ReturnAllFactsOf scans the whole list. For example, a trial filter for
                // Health returns this entry first and then the two later Health entries, in list
                // order.
                type = FactCatergory.Health;
                // The leading numbers in the trial branch all lie between 48 and 59, except one
                // entry numbered 1. The same wordings in the full branch mostly carry 50 or much
                // smaller values. Any code that groups or orders facts by this number therefore
                // sees the trial texts arranged differently from the full ones.
                list_Facts.Add(new Fact(58, "The average bra size today is 36C. Ten years ago it was 34B. ", type));



                // These three Animals entries are followed by four more under a second Animals
                // assignment further down. A trial-mode filter for Animals returns all seven:
                // these three first, then the later four.
                type = FactCatergory.Animals;
                list_Facts.Add(new Fact(50, "The oceans contain 99 percent of the living space on the planet.", type));
                list_Facts.Add(new Fact(52, "The animal responsible for the most human deaths worldwide is the mosquito.", type));
                list_Facts.Add(new Fact(49, "Queen Bees only sting other queen bees.", type));


                type = FactCatergory.History;
                list_Facts.Add(new Fact(48, "The Mona Lisa has no eyebrows as shaved eyebrows were a fad at the time.", type));


                // History, Companies and Crime each get exactly one trial entry. Categories that
                // receive no entry at all in this branch, such as Cars or Celebrities, produce
                // only the placeholder fact from ReturnAllFactsOf when filtered in trial mode.
                type = FactCatergory.Companies;
                list_Facts.Add(new Fact(59, "No war has been fought where both countries had a McDonald's.", type));

                type = FactCatergory.Crime;
                list_Facts.Add(new Fact(51, "The Bible, the world's best-selling book, is also the world's most shoplifted book.", type));

                // This first Laws block of the trial holds four entries. All four wordings are
                // added again in the full branch with the number 50. Here they carry 59, 49, 49
                // and 50, so only the last one keeps the same number in both modes.
                type = FactCatergory.Laws;
                
                list_Facts.Add(new Fact(59, "In Australia it is illegal to force a kangaroo to drink more than 6 bottles of beer. ", type));
                list_Facts.Add(new Fact(49, "In Australia it is illegal to dress up as Batman or Robin. ", type));
                list_Facts.Add(new Fact(49, "In Australia children may not purchase cigarettes, condoms or alcohol, but they may use them. (Not all at once surely!!) ", type));
                list_Facts.Add(new Fact(50, "In the United Kingdom it is illegal to hail a taxi while suffering from bubonic plague. ", type));
                
                
                // The first of two Miscellaneous blocks in the trial. Together they supply the
                // largest share of trial entries under a single category.
                type = FactCatergory.Miscellaneous;
                
                
                // This entry and the next appear only in the trial list. Because the text search
                // lower-cases both sides, a search for "full" matches both of them in trial mode.
                // In full mode the same search can match only other texts that contain that word.
                list_Facts.Add(new Fact(50, "In the full Amazing Facts there are over 500 amazing facts !!! ", type));
                // This entry has the smallest number in the trial list.
                // ReturnAllFactsSortedByRating orders from high to low, so it ends up last among
                // the trial facts after a sort.
                list_Facts.Add(new Fact(1, "The full version of Amazing Facts has over 500 facts. Pretty darn good for a dollar!", type));
                list_Facts.Add(new Fact(49, "The king of hearts is the only king without a mustache.  ", type));
                list_Facts.Add(new Fact(50, "The 'sixth sick sheik's sixth sheep's sick' is believed to be the toughest tongue twister in the English language.", type));

                type = FactCatergory.Television;
                list_Facts.Add(new Fact(50, "Arnold Schwarzenegger's famous line in The Terminator 'I'll be back' was originally scripted as 'I'll come back'.", type));


                type = FactCatergory.Products;
                list_Facts.Add(new Fact(56, "At one time all Coca-Cola was green.", type));


                // Both Sex wordings here are added again in the full branch, each numbered 9.
                // There, one is filed under Sex and the other sits in the long Miscellaneous
                // block. A full-mode filter for Sex therefore finds only one of the two, while the
                // trial filter finds both.
                type = FactCatergory.Sex;
                list_Facts.Add(new Fact(51, "Due to the angle at which the optic nerve enters the brain, staring at a blue surface during sex greatly increases the intensity of orgasms. ", type));
                list_Facts.Add(new Fact(54, "According to statistics, Australian women are most likely to have sex on the first date.", type));

                type = FactCatergory.Sports;
                list_Facts.Add(new Fact(55, "There are 336 dimples in a regulation golf ball.", type));



                // This is the second Animals assignment in the trial. The four Adds below it join
                // the three earlier Animals entries when the list is filtered by category.
                type = FactCatergory.Animals;
                list_Facts.Add(new Fact(50, "If you pet your pig, it will have a larger litter. Pigs, like people, respond to kindness. ", type));

                list_Facts.Add(new Fact(50, "A rat can last longer without water than a camel.", type));

                list_Facts.Add(new Fact(49, "Human birth control pills work on gorillas.", type));

                list_Facts.Add(new Fact(50, "On average people fear spiders more than death.  ", type));


                type = FactCatergory.Food;
                list_Facts.Add(new Fact(59, "American Airlines saved $40,000 in 1987 by eliminating 1 olive from each salad served in first-class.  ", type));


                // Health is reassigned here, so the two Adds below join the single earlier Health
                // entry. A trial filter for Health returns three facts in total.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(50, "Sneeze travels out of your mouth at over 130 miles (200 km) an hour. ", type));


                list_Facts.Add(new Fact(50, "There are more germs in the human mouth than in the anus. ", type));


                // This second Laws assignment adds one more entry. ReturnAllFactsOf scans front to
                // back, so it comes after the four earlier Laws entries in a filtered result.
                type = FactCatergory.Laws;
                list_Facts.Add(new Fact(50, "There are no clocks in Las Vegas gambling casinos.", type));




                // This is the last trial block. After these two Adds the method skips the whole
                // else branch and returns the list as filled so far.
                type = FactCatergory.Miscellaneous;
                list_Facts.Add(new Fact(58, "A Boeing 747s wingspan is longer than the Wright brother's first flight.  ", type));
                list_Facts.Add(new Fact(59, "Peanuts are one of the ingredients of dynamite. ", type));

            }//Trial only End
            else 
            {
                // This is the first Add of the full branch, and it runs before any reassignment of
                // `type`. The fact therefore carries the Miscellaneous value given at the
                // declaration. Moving the line below the next assignment would quietly file it
                // under Celebrities instead.
                list_Facts.Add(new Fact(5, "The collecting of beer mats (coasters) is called tegestology.", type));
                // In this branch Celebrities is assigned here, in a second block further down and
                // in a third near the end. A category filter merges all three blocks into one list
                // in that order.
                type = FactCatergory.Celebrities;
                list_Facts.Add(new Fact(7, "Tom Arnold, Sandra Bullock, Chevy Chase, Bill Cosby, Kris Kristofferson and Bruce Willis are all former bartenders.", type));
                // Health is assigned several times in the full branch. The blocks are scattered,
                // but a Health filter joins them in order of appearance, starting with these
                // entries.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(5, "Like fingerprints, everyone's tongue print is different.", type));
                list_Facts.Add(new Fact(8, "It is impossible for most people to lick their own elbow. (Try it!)", type));
                list_Facts.Add(new Fact(7, "There is enough iron in a human being to make one small nail.", type));
                list_Facts.Add(new Fact(9, "The male fetus is capable of attaining an erection during the last trimester.", type));
                // This is the first of the trial wordings re-added here, now with 50 instead of
                // its trial number. In full mode an exact rating query for 50 collects the
                // re-added wordings together with a few entries that exist only in this branch at
                // that number.
                list_Facts.Add(new Fact(50, "The average bra size today is 36C. Ten years ago it was 34B. ", type));
                // This is the longest Animals block in the branch, and a second one appears near
                // the end. A category filter lists all of these first, followed by the later ones.
                type = FactCatergory.Animals;
                list_Facts.Add(new Fact(6, "Baby rattlesnakes are born without rattles.", type));
                list_Facts.Add(new Fact(7, "Bluebirds can't see the color blue.", type));
                list_Facts.Add(new Fact(7, "Most elephants weigh less than the tongue of the blue whale.", type));
                list_Facts.Add(new Fact(5, "The catfish has over 27,000 taste buds! More than any other animal.", type));
                list_Facts.Add(new Fact(6, "A chameleon's tongue is twice the length of its body.", type));
                list_Facts.Add(new Fact(7, "Cat urine glows under a black-light.", type));
                list_Facts.Add(new Fact(7, "A kangaroo can only jump if its tail is touching the ground.", type));
                list_Facts.Add(new Fact(50, "The oceans contain 99 percent of the living space on the planet.", type));
                // Long multi-sentence entries like this one depend on WrapText before they are
                // drawn. The wrapper splits only on single spaces, so punctuation stays attached
                // to the word next to it. For example, "feet" and "land." are measured as separate
                // words, each with its trailing punctuation included.
                list_Facts.Add(new Fact(7, "The blue whale, Balaenoptera musculus, is the largest known animal ever to have lived on sea or land. Individuals can reach more than 110 feet and weigh nearly 200 tons, more than the weight of 50 adult elephants.", type));
                list_Facts.Add(new Fact(7, "The blue whale's blood vessels are so broad that a full-grown trout could swim through them, and the vessels serve a heart the size of a small car.", type));
                list_Facts.Add(new Fact(7, "Hydrothermal vents, fractures in the sea floor that spew sulphur compounds, support the only complex ecosystem known to run on chemicals, rather than energy from the sun. Gigantic tubeworms and mussels thrive in densities of up to 65 pounds per square foot around vents.", type));
                list_Facts.Add(new Fact(6, "The oarfish, Regalecus glesne, is the longest bony fish in the world. With its snakelike body sporting a magnificent red fin along its 50-foot length horse like face and blue gills, it accounts for many sea-serpent sightings.", type));
                list_Facts.Add(new Fact(6, "Green turtles can migrate more than 1,400 miles to lay their eggs.", type));
                list_Facts.Add(new Fact(5, "A group of herring is called a siege. A group of jelly fish is called a smack.", type));
                list_Facts.Add(new Fact(8, "Many fish can change sex during the course of their lives. Others, especially rare deep-sea fish, have both male and female sex organs.", type));
                list_Facts.Add(new Fact(6, "Oils from the orange roughy, Hoplostethus atlanticus, a deep-sea fish from New Zealand, are used in making shampoo.", type));
                list_Facts.Add(new Fact(8, "Bluefin tuna, Thunnus thynnus, are among the largest and fastest marine fish. An adult may weigh 1,500 pounds and swim up to 55 miles per hour. Prized as sushi in Japan, Bluefin's are also among the most valuable fish. An individual Bluefin can bring as much as $20,000 at U.S. docks.", type));
                list_Facts.Add(new Fact(5, "Penguins 'fly' underwater at up to 25 miles per hour.", type));
                list_Facts.Add(new Fact(8, "Since the architecture and chemistry of coral are very close to human bone, coral has been used to replace bone grafts in helping human bones to heal quickly and cleanly.", type));
                list_Facts.Add(new Fact(4, "Horseshoe crabs have existed in essentially the same form for the past 135 million years. Their blood provides a valuable test for the toxins that cause septic shock, which previously led to half of all hospital-acquired infections and one-fifth of all hospital deaths.", type));
                list_Facts.Add(new Fact(2, "Alginates, derived from the cell walls of brown algae, are used in beer, frozen desserts, pickles, adhesives, boiler compounds, ceramics, explosives, paper and toys.", type));
                list_Facts.Add(new Fact(2, "The remains of diatoms, algae with hard shells, are used in making pet litter, cosmetics, pool filters and tooth polish.", type));
                list_Facts.Add(new Fact(4, "One study of a deep-sea community revealed 898 species from more than 100 families and a dozen phyla in an area about half the size of a tennis court. More than half of these were new to science.", type));
                list_Facts.Add(new Fact(8, "Life began in the seas 3.1 billion to 3.4 billion years ago. Land dwellers appeared 400 million years ago, a relatively recent point in the geologic time line. ", type));
                list_Facts.Add(new Fact(50, "The animal responsible for the most human deaths worldwide is the mosquito.", type));
                list_Facts.Add(new Fact(8, "A moth has no stomach.", type));
                list_Facts.Add(new Fact(8, "In a study of 200,000 ostriches over a period of 80 years, no one reported a single case where an ostrich buried its head in the sand, or attempted to do so.", type));
                list_Facts.Add(new Fact(50, "Queen Bees only sting other queen bees.", type));
                list_Facts.Add(new Fact(5, "A shrimp's heart is in its head.", type));
                // History gets a single entry in this first block. Two more History blocks follow
                // later, and a category filter returns their entries after this one.
                type = FactCatergory.History;
                list_Facts.Add(new Fact(50, "The Mona Lisa has no eyebrows as shaved eyebrows were a fad at the time.", type));
                // Cars is set only here, in neither other branch. A trial-mode filter for Cars
                // therefore yields the placeholder alone.
                type = FactCatergory.Cars;
                list_Facts.Add(new Fact(5, "In 2002 30% of the cars sold were SUVs.", type));
                list_Facts.Add(new Fact(8, "Nearly 20% of all vehicles stolen had the keys in them.", type));
                list_Facts.Add(new Fact(3, "The brake light in the rear windows was put there after a suggestion by Elizabeth Dole.", type));
                list_Facts.Add(new Fact(2, "The city with the most Rolls Royce's per capita is Hong Kong.", type));
                list_Facts.Add(new Fact(2, "The 1st automobile racetrack in the US was the Indianapolis Motor Speedway which consists of 3 million cobblestones.", type));
                list_Facts.Add(new Fact(6, "135 million cars travel American roads and interstates each day.", type));
                list_Facts.Add(new Fact(7, "The average 1999 model year automobile cost $5,674 per year to own and operate.", type));
                // This is the second Celebrities assignment. Its entries follow the first
                // Celebrities entry in a filtered result, because the list keeps Add order.
                type = FactCatergory.Celebrities;
                list_Facts.Add(new Fact(4, "Abraham Lincoln was born on February 12th 1809, and died April 15th 1865 at the age of fifty six. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's home state is Illinois. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's party was Republican and he was president for four years from 1861-1865, when he was assassinated. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's vice presidents where Hannibal Hamlin and Andrew Johnson. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln was preceded by James Buchanan and succeeded by Andrew Johnson. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's wife was called Mary Todd Lincoln, who was brought up into a very wealthy family. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln created a national banking system with the National Banking Act in 1863, resulting in a standardized currency. ", type));
                list_Facts.Add(new Fact(5, "Abraham Lincoln was the first president to be assassinated. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln had deep depression, even though he would frequently tell stories and jokes to friends and family. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln was the tallest U.S president at 6ft 4 inches. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln patented a system to alter buoyancy of steamboats in 1849. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's birth mother died from milk sickness. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln's father remarried a widow, and Abraham was very close to his step mother. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln ran a store in New Salem. ", type));
                list_Facts.Add(new Fact(5, "Abraham Lincoln was the first president to have a beard. ", type));
                list_Facts.Add(new Fact(4, "Abraham Lincoln was fond of pets, and owned horses, cats, dogs and a turkey.", type));
                list_Facts.Add(new Fact(2, "Donald John Trump (born June 14, 1946) is an American business executive. He was born in New York City.", type));
                list_Facts.Add(new Fact(7, "Stevie Wonder endorses all contracts with his fingerprint.", type));
                list_Facts.Add(new Fact(6, "Sean Connery once worked as a coffin-polisher.", type));
                list_Facts.Add(new Fact(7, "Someone paid $14,000 for the bra Marilyn Monroe wore. ", type));
                list_Facts.Add(new Fact(6, "Rapper Ice Cube's real name is O'Shea Jackson.", type));
                list_Facts.Add(new Fact(8, "There are three iced coffee musicians, Ice-T, Vanilla Ice and Ice Cube.", type));
                list_Facts.Add(new Fact(4, "The first football player on a Wheaties box was Walter Payton of Columbia.", type));
                // Companies is set here and once more later in the branch. The wording re-added
                // from the trial appears first in this block, so it also comes first in a
                // Companies filter.
                type = FactCatergory.Companies;
                list_Facts.Add(new Fact(50, "No war has been fought where both countries had a McDonald's.", type));
                list_Facts.Add(new Fact(7, "The largest toy distributor in the world is McDonald's.", type));
                list_Facts.Add(new Fact(7, "Lumen Works released two games in 2009, Project Alpha and Zombies 2.0.", type));
                // Countries has entries only in the full branch. Filtering by it in trial mode
                // falls through to the placeholder fact.
                type = FactCatergory.Countries;
                list_Facts.Add(new Fact(8, "Canada has more lakes than the rest of the world combined.", type));
                list_Facts.Add(new Fact(6, "Mexico City has more taxicabs than any other city in the world.", type));
                list_Facts.Add(new Fact(4, "Mexico's population is 108,907,991 people.", type));
                list_Facts.Add(new Fact(3, "Mexico has 4,353 kilometers of borders - 250 kilometers with Belize, 962 kilometers with Guatemala, and 3,141 kilometers with the United States.", type));
                list_Facts.Add(new Fact(3, "The area of Mexico is a total of 1,972,550 square kilometers. 1,923,040 square kilometers of which are land. The remaining 49,510 square kilometers is water which is about three times the size of Texas.", type));
                list_Facts.Add(new Fact(3, "There are 9,330 kilometers of coastline in Mexico.", type));
                list_Facts.Add(new Fact(5, "In 1777, the Continental Congress of the USA adopted the Stars and Stripes pattern for the national flag.", type));
                list_Facts.Add(new Fact(4, "The U.S. National Anthem is titled 'Star-Spangled Banner'. The words were penned by Francis Scott Key during the War of 1812 and set to the tune of an old English drinking song.", type));
                list_Facts.Add(new Fact(7, "The last star on the United States Flag added was for the State of Hawaii in 1960.", type));
                list_Facts.Add(new Fact(7, "The United States Flag is also known as 'Stars and Stripes', 'Old Glory', and the 'Star-Spangled Banner'.", type));
                // Crime is set here and again later for a single further entry. The re-added trial
                // wording sits in the middle of this block, at 50.
                type = FactCatergory.Crime;
                list_Facts.Add(new Fact(8, "Organized crime is estimated to account for 10% of the United States' national income.", type));
                list_Facts.Add(new Fact(8, "2.1 million Americans are currently incarcerated.", type));
                list_Facts.Add(new Fact(7, "The United States has the highest prison population rate in the world, some 686 per 100,000 of the national population, followed by the Cayman Islands (664), Russia (638), Belarus (554), Kazakhstan (522), Turkmenistan (489), Belize (459), Bahamas (447), Suriname (437) and Dominica (420).", type));
                list_Facts.Add(new Fact(50, "The Bible, the world's best-selling book, is also the world's most shoplifted book.", type));
                list_Facts.Add(new Fact(7, "Every year an inmate spends in prison costs taxpayers an average of $22,000. As prisoners get older, the cost of maintenance rises, ultimately reaching an average of $69,000 per year for those over the age of fifty-five. ", type));
                list_Facts.Add(new Fact(8, "A study by a Stanford University professor estimated that the cost of a life term for an average California prisoner is $1.5 million.", type));
                list_Facts.Add(new Fact(4, "8 million hours of unpaid work are performed by offenders on community punishment orders", type));
                // TheWorld is assigned here and again at the end of the branch. A filter for it
                // returns these two entries before the final block.
                type = FactCatergory.TheWorld;
                list_Facts.Add(new Fact(8, "Months that start with a Sunday always has a Friday the 13th.", type));
                list_Facts.Add(new Fact(2, "Daylight saving time (also called DST, or Summer Time) is the local time a country adopts for a portion of the year, usually an hour forward from its standard official time.", type));
                // Entertainment appears in this block only, and only in the full list. In trial
                // mode it produces the placeholder.
                type = FactCatergory.Entertainment;
                list_Facts.Add(new Fact(4, "Marlee Matlin won the best actress award on March 31, 1987, at the age of 21 years, 219 days, for her role in Children of a Lesser God.", type));
                list_Facts.Add(new Fact(3, "Richard Dreyfuss won the best actor Oscar on April 13, 1978, at the age of 29 years, 166 days, for his performance in 'The Goodbye Girl'.", type));
                list_Facts.Add(new Fact(8, "The name for Oz in 'The Wizard of Oz' was thought up when the creator, Frank Baum, looked at his filing cabinet and saw A-N, and O-Z, hence 'Oz.'", type));
                list_Facts.Add(new Fact(9, "In every episode of Seinfeld there was a Superman somewhere in the picture.", type));
                list_Facts.Add(new Fact(6, "Approximately 55% of movies released are Rated R.", type));
                list_Facts.Add(new Fact(6, "The record for the most extras in a movie is believed to be more than 300,000 extras who appeared in the funeral scene of 'Gandhi,' the epic film directed by Richard Attenborough, which was the 1982 Oscar for best picture.", type));
                list_Facts.Add(new Fact(7, "The Andy Griffith Show was the first spin-off in TV history. It was spun-off from The Danny Thomas Show.", type));
                list_Facts.Add(new Fact(5, "The characters Bert and Ernie on Sesame Street were named after Bert the cop and Ernie the taxi driver in Frank Capra's 'It's a Wonderful Life.'", type));
                // Food is set here and once more later. The later block holds the re-added trial
                // wording, so in a Food filter that entry comes after all of these.
                type = FactCatergory.Food;
                list_Facts.Add(new Fact(7, "In 2001, total meat consumption (red meat, poultry, and fish) amounted to 194 pounds per person, 16 pounds above the level in 1970. Each American consumed an average of 21 pounds less red meat (mostly less beef) than in 1970, 34 pounds more poultry, and 3.4 pounds more fish.", type));
                list_Facts.Add(new Fact(6, "President Nixon of the USA, had a favorite breakfast that usually consisted of cottage cheese garnished with either ketchup and/or black pepper.", type));
                list_Facts.Add(new Fact(8, "Fast food has become a part of the busy American lifestyle. But, nutrition experts point out, fast food is often high in calories, sodium, fat and cholesterol.", type));
                list_Facts.Add(new Fact(7, "Why is fast food so popular? Because it is convenient, predictable, and fast. ", type));
                list_Facts.Add(new Fact(8, "Did you know there are more than 300,000 fast food restaurants in the U.S?", type));
                // This is another Health block. Its entries join the earlier Health ones in a
                // filtered list, in this order.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(8, "Smoking costs the United States approximately $150 billion each year in health-care costs and lost productivity.", type));
                list_Facts.Add(new Fact(7, "Among infants to 18 months of age, second-hand smoke is associated with as many as 300,000 cases of bronchitis and pneumonia each year.", type));
                list_Facts.Add(new Fact(8, "There are more than 200 slang terms for marijuana.", type));
                list_Facts.Add(new Fact(7, "Marijuana is a green, brown, or grey mixture of dried, shredded leaves, stems, seeds, and flowers of the hemp plant. You may hear marijuana called by street names such as pot, herb, weed, grass, boom, gangster, or chronic.", type));
                list_Facts.Add(new Fact(8, "Most teenagers do not use marijuana. Fewer than one in four high school seniors is a current marijuana user.", type));
                list_Facts.Add(new Fact(8, "Quitting smoking saves money. A pack-a-day smoker, who pays $6 per pack can, expect to save more than $2200 per year. It appears that the price of cigarettes will continue to rise in coming years, as will the financial rewards of quitting.", type));
                list_Facts.Add(new Fact(9, "People who drink coffee are less likely to commit suicide than people who don't.", type));
                // This entry is numbered 50 but has no trial counterpart. A full-mode rating query
                // for 50 returns it alongside the re-added trial wordings.
                list_Facts.Add(new Fact(50, "There are over 4,000 chemicals in cigarette smoke - 200 of which are deadly, and 60 cause cancer. ", type));
                list_Facts.Add(new Fact(8, "More than 80% of all adult smokers started in their teens.", type));
                list_Facts.Add(new Fact(8, "50% of all regular long-term smokers will be killed by their habit.", type));
                // The second History block. Some of its wordings are added again under Places, so
                // they show up under both categories and twice in a text search.
                type = FactCatergory.History;
                list_Facts.Add(new Fact(5, "The first word spoken from the moon on July 20, 1969 was 'Houston'. ", type));
                list_Facts.Add(new Fact(5, "More wool comes from the state of Texas than any other state in the United States. ", type));
                list_Facts.Add(new Fact(6, "Texas is popularly known as The Lone Star State. ", type));
                // The same sentence is added again under Places with a different number and
                // without the trailing space. A search for any word in it returns both copies.
                // Each category filter returns only the copy filed under that category.
                list_Facts.Add(new Fact(7, "The first presentation of 3D films before a paying audience took place at Manhattan's Astor Theatre on June 10, 1915. ", type));
                list_Facts.Add(new Fact(6, "The first railroad in America ran a distance of 11 miles between Albany and Schenectady. ", type));
                // The identical wording, trailing space included, appears again under Places with
                // a smaller number. Sorting a combined list places this History copy higher.
                list_Facts.Add(new Fact(8, "New York City has 722 miles of subway track. ", type));
                list_Facts.Add(new Fact(7, "The first American chess tournament was held in New York in 1843.", type));
                list_Facts.Add(new Fact(6, "New Jersey has the most diners in the world and is sometimes referred to as the diner capital of the world.", type));
                list_Facts.Add(new Fact(8, "New Jersey has the most dense system of highways and railroads in the U.S.", type));
                list_Facts.Add(new Fact(6, "New Jersey has the highest percent urban population in the U.S. with about 90% of the people living in an urban area.", type));
                list_Facts.Add(new Fact(4, "New Jersey has the highest population density in the U.S. An average 1,030 people per sq. mi., which is 13 times the national average.", type));
                list_Facts.Add(new Fact(8, "Most of America's salmon, crab, halibut, and herring come from Alaska.", type));
                list_Facts.Add(new Fact(5, "Alaska accounts for 25% of the oil produced in the United States.", type));
                list_Facts.Add(new Fact(4, "In 1867 United States Secretary of State William H. Seward offered Russia $7,200,000, or two cents per acre, for Alaska. ", type));
                list_Facts.Add(new Fact(3, "The record for the most Olympic medals ever won is held by Soviet gymnast Larissa Latynina. Competing in three Olympics, between 1956 and 1964, she won 18 medals.", type));
                list_Facts.Add(new Fact(6, "The 1792 law that established the Mint made coin defacement, counterfeiting, and embezzlement by Mint employees punishable by death.", type));
                list_Facts.Add(new Fact(4, "George Washington was the only president who did not represent a political party.", type));
                list_Facts.Add(new Fact(7, "In 1975 Junko Tabei from Japan became the first woman to reach the top of Everest.", type));
                // All Holidays entries come from this block. A filter for Holidays returns exactly
                // these, in this order.
                type = FactCatergory.Holidays;
                list_Facts.Add(new Fact(2, "Valentine's Day, on February 14th, is the traditional day on which lovers in the West let each other know about their love. ", type));
                list_Facts.Add(new Fact(5, "St. Patrick's Day (March 17) is the formal national holiday on which Ireland celebrates its patron saint, St. Patrick. ", type));
                list_Facts.Add(new Fact(7, "Mother's Day is a holiday in several nations around the world, celebrated in the United States, Canada, and several other countries on the second Sunday in May, to celebrate motherhood.", type));
                list_Facts.Add(new Fact(2, "Independence Day, The 4th of July, celebrates the independence of the United States when the Declaration of Independence was signed. ", type));
                list_Facts.Add(new Fact(4, "Memorial Day was founded to honor military personnel who died in the Civil War.", type));
                list_Facts.Add(new Fact(3, "Father's Day is the third Sunday in June.", type));
                list_Facts.Add(new Fact(4, "Easter is a Christian holiday commemorating the resurrection of Jesus Christ from the dead on the Sunday after his crucifixion on Good Friday and marking the end of Lent. ", type));
                list_Facts.Add(new Fact(8, "Electric Christmas tree lights were first used in 1895. The idea for them came from an American, Ralph E. Morris. The new lights proved safer than the traditional candles.", type));
                // Language is set here and again later. These two entries come first in a Language
                // filter.
                type = FactCatergory.Language;
                list_Facts.Add(new Fact(8, "'Stewardesses' is the longest word that is typed with only the left hand.", type));
                list_Facts.Add(new Fact(8, "There is no synonym for 'thesaurus.'", type));
                // This single Laws assignment covers the groups below about several countries. The
                // blank lines between the groups do not change the category; only a new assignment
                // to `type` would.
                type = FactCatergory.Laws;
                list_Facts.Add(new Fact(8, "In the US Any man owning more than 12 sheep must prove that he is not a 'pimp' ", type));
                list_Facts.Add(new Fact(8, "In some states of the US Erotic dancing is prohibited on Sundays. ", type));
                list_Facts.Add(new Fact(6, "In the US Courting couples must not hold hands while dining in a restaurant. ", type));
                list_Facts.Add(new Fact(50, "In the US Cats and dogs are not allowed to have sex without a permit. ", type));
                list_Facts.Add(new Fact(7, "In some states of the US All sex toys are banned. ", type));
                list_Facts.Add(new Fact(8, "In some states of the US A woman cannot be on top in sexual activities. ", type));
                list_Facts.Add(new Fact(6, "In the US a man over the age of 18 may be arrested for statutory rape if the passenger in his car is not wearing her socks and shoes, and is under the age of 17. ", type));
                list_Facts.Add(new Fact(7, "In the US a fine of $25 can be levied for flirting. This old law specifically prohibits men from turning around on any city street and looking 'at a woman in that way.' ", type));

                list_Facts.Add(new Fact(8, "In Australia Taxi cabs are required to carry a bale of hay in the trunk. ", type));
                list_Facts.Add(new Fact(7, "In Australia the legal age for straight sex is 16, unless the person is in the care of the older person, in which case it is 18. ", type));
                list_Facts.Add(new Fact(8, "In Australia people may not come within 100 meters of a dead whale carcass. ", type));
                list_Facts.Add(new Fact(4, "In Australia only licensed electricians may change a light bulb. The fine for abusing this law is 10 pounds. ", type));
                list_Facts.Add(new Fact(5, "In Australia it is illegal to wear sexy pink pants after midday on a Sunday. ", type));
                list_Facts.Add(new Fact(7, "In Australia it is illegal to walk on the right hand side of a footpath. ", type));
                // These re-added trial wordings carry 50 here, so a full-mode sort leaves them
                // above most other Laws entries, which are numbered 9 or below.
                list_Facts.Add(new Fact(50, "In Australia it is illegal to force a kangaroo to drink more than 6 bottles of beer. ", type));
                list_Facts.Add(new Fact(50, "In Australia it is illegal to dress up as Batman or Robin. ", type));
                list_Facts.Add(new Fact(6, "In Australia it is against the law to ask any person if their father was a criminal. ", type));
                list_Facts.Add(new Fact(50, "In Australia children may not purchase cigarettes, condoms or alcohol, but they may use them. (Not all at once surely!!) ", type));
                list_Facts.Add(new Fact(9, "In Australia it is illegal for a woman to wear a bikini which uses more than 6 square inches of material. ", type));
                list_Facts.Add(new Fact(9, "In Australia bars are required to stable, water and feed the horses of their patrons. ", type));


                // This group is still filed under Laws, set at the assignment above the first
                // group. Nothing between the groups reassigns `type`.
                list_Facts.Add(new Fact(7, "In the United Kingdom it is illegal to go within 100 yards of the queen when not wearing hose, socks or stockings. ", type));
                list_Facts.Add(new Fact(50, "In the United Kingdom it is illegal to hail a taxi while suffering from bubonic plague. ", type));
                list_Facts.Add(new Fact(6, "In the United Kingdom it is illegal to eat mince pies on December 25. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom it is forbidden by law to ask a Scotsman what he wears under his kilt. ", type));
                list_Facts.Add(new Fact(9, "In the United Kingdom by law all double-decker buses must be painted red. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom all males over the age 14 must carry out 2 or so hours of longbow practice a week supervised by the local clergy. ", type));
                list_Facts.Add(new Fact(7, "In the United Kingdom any boy under the age of 10 may not see a naked mannequin. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom a bed may not be hung out of a window. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom you may only shoot a Welsh person with a bow and arrow inside the city walls and after midnight. ", type));
                list_Facts.Add(new Fact(7, "In the United Kingdom it is illegal for two adult men to have sex in the presence of a third person. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom it is an offense to fall off the top of Blackpool Tower - under any circumstance. ", type));
                list_Facts.Add(new Fact(8, "In the United Kingdom if a steam locomotive is driven on roads, a man must walk in front of the vehicle with a red flag during the day and a red lantern at night to warn passers-by. ", type));
                // Math is assigned here and twice more later, each time for a single entry. A Math
                // filter returns this block first.
                type = FactCatergory.Math;
                list_Facts.Add(new Fact(4, "142857 is a cyclic number, the numbers of which always appear the same but rotated around when multiplied by any number from 1 to 6. 142857 * 2 = 285714 142857 * 3 = 428571 142857 * 4 = 571428 142857 * 5 = 714285 142857 * 6 = 857142.", type));
                // This entry is numbered 50 and exists only in the full list. The digits are part
                // of the text, so a search for a run of them matches this fact.
                list_Facts.Add(new Fact(50, "This is the first 20 numbers of Pi : 3.1415926535897932385", type));
                list_Facts.Add(new Fact(8, "The currently largest known prime number (2010) is 12,978,189 digits long, more than the number of atoms in the universe.", type));
                list_Facts.Add(new Fact(4, "A Mersenne prime is a prime number of the form 2p - 1. For this number to be prime p itself must be prime. There are 38 known Mersenne primes, the largest being the number 26972593- 1 (as at 6th February 2000).", type));
                list_Facts.Add(new Fact(8, "National Pi Day is March 14, at 1:59. (3/14 1:59).", type));
                list_Facts.Add(new Fact(5, "6 is the smallest perfect number. A perfect number is an integer such that the sum of its proper divisors is equal to the integer itself: 6 = 1 + 2 + 3.", type));
                // Medical is set here and once more later. Filtered results list these entries
                // before the later ones.
                type = FactCatergory.Medical;
                list_Facts.Add(new Fact(8, "Your tongue is the only muscle in your body that is attached at only one end.", type));
                list_Facts.Add(new Fact(5, "Currently an estimated 1,365,000 million women receive abortions in America annually.", type));
                list_Facts.Add(new Fact(4, "69% say abortion should be legal, only in a few circumstances (22%), or illegal in all circumstances (9%). CNN/USA Today/Gallup Poll, January 2003", type));
                list_Facts.Add(new Fact(5, "In Africa, an estimated 680 of every 100,000 women who undergo an abortion die of some complications.", type));
                // All Military entries come from this block. A Military filter returns exactly
                // these.
                type = FactCatergory.Military;

                list_Facts.Add(new Fact(8, "The Japanese confiscated chess books during World War II, thinking they were military codes. Japan did not have an organized chess federation until 1968.", type));
                list_Facts.Add(new Fact(8, "Armored knights in medieval times raised their visors to identify themselves when they rode past their king. This custom has become the modern military salute.", type));
                list_Facts.Add(new Fact(8, "'Hundred Years War' between England and France was the longest war. It lasted for 115 years from 1338 to 1453. It may be said the nine Crusades, comprised a single holy war, extending over 195 years, from First (1096 - 1104) to the Ninth (1270 - 1291).", type));
                list_Facts.Add(new Fact(8, "The shortest war on record was fought between Zanzibar and England in 1896. Zanzibar surrendered after 38 minutes.", type));
                list_Facts.Add(new Fact(8, "The military used toilet paper to camouflage their tanks in Saudi Arabia, during the Desert Storm War.", type));
                // This is the first Miscellaneous assignment in the full branch. The single entry
                // added before any assignment is also Miscellaneous, so it heads a Miscellaneous
                // filter, ahead of these.
                type = FactCatergory.Miscellaneous;
                list_Facts.Add(new Fact(4, "The vignette on the back of the $100 note is Independence Hall in Philadelphia. There are three people depicted in the engraving. ", type));
                list_Facts.Add(new Fact(4, "The United States Flag has 50 stars, one for each state of the Union.", type));
                list_Facts.Add(new Fact(8, "Rats multiply so quickly that in 18 months, two rats could have over a million descendants.", type));
                list_Facts.Add(new Fact(3, "There are 293 ways to make change for an American dollar.", type));
                list_Facts.Add(new Fact(4, "The American dollar, half-dollar, quarter, and ten-cent coin denominations were originally produced from precious metals (gold and silver).", type));
                list_Facts.Add(new Fact(6, "The American military academy that most astronauts graduate from is the U.S. Naval Academy. The college that most astronauts graduate from is the Massachusetts Institute of Technology (MIT).", type));
                list_Facts.Add(new Fact(8, "In the course of an average lifetime, while sleeping you might eat around 70 assorted insects and 10 spiders, or more.", type));
                list_Facts.Add(new Fact(7, "Most people fall asleep in seven minutes.", type));
                list_Facts.Add(new Fact(50, "The 'sixth sick sheik's sixth sheep's sick' is believed to be the toughest tongue twister in the English language.", type));
                // Many entries below store a question and its answer in one string. They are a
                // single Fact, so a search matches words from either part, and WrapText breaks
                // them as ordinary text.
                list_Facts.Add(new Fact(4, "What does it cost to operate the water systems throughout America annually? Over $3.5 billion.", type));
                list_Facts.Add(new Fact(5, "If all American community water systems had to be replaced, what would be the cost? In excess of 175 billion.", type));
                list_Facts.Add(new Fact(2, "Is it possible for me to drink water that was part of the dinosaur era? Yes.", type));
                list_Facts.Add(new Fact(7, "How much of the earth's water is suitable for drinking? 1%", type));
                list_Facts.Add(new Fact(5, "How much of the earth's water is frozen and therefore unusable? 2%", type));
                list_Facts.Add(new Fact(5, "Of all the earth's water, how much is oceans or seas? 97%", type));
                list_Facts.Add(new Fact(8, "How much of the earth's surface is water? 80%", type));
                list_Facts.Add(new Fact(2, "What does an American person pay for water on a daily basis? Their National average is 25 cents.", type));
                list_Facts.Add(new Fact(3, "How much water does a US individual use daily? 123 gallons", type));
                list_Facts.Add(new Fact(4, "How much water does the average US residence use during a year? 107,000 gallons", type));
                list_Facts.Add(new Fact(4, "How much water do American utilities process daily? 34 billion gallons.", type));
                list_Facts.Add(new Fact(2, "How many American community public water supply systems are there in the U.S.? 58,900.", type));
                list_Facts.Add(new Fact(5, "How much water is used to flush a toilet? 1.6-7 gallons. How much water is used in the average five-minute shower? 12.5-50 gallons.", type));
                list_Facts.Add(new Fact(1, "What were the first water pipes made from in the U.S.?  Fire charred bored logs.", type));
                list_Facts.Add(new Fact(4, "How many miles of pipeline and aqueducts are in the U.S. and Canada? Approximately one million miles or enough to circle the earth 40 times.", type));
                list_Facts.Add(new Fact(5, "How much water must a person consume per day to maintain health? 2 1/2 quarts from all sources, i.e. water, food, etc.", type));
                list_Facts.Add(new Fact(5, "How long can a person live without food? More than a month. How long can a person live without water? Approximately one week, depending upon conditions.", type));
                list_Facts.Add(new Fact(6, "Does water regulate the earth's temperature? Yes, it is an insulator.", type));
                list_Facts.Add(new Fact(7, "Water is the only substance found on earth naturally in three forms. Solid, liquid, and gas.", type));
                list_Facts.Add(new Fact(4, "How many American households use private wells for their water supply? 17,000,000 households.", type));
                list_Facts.Add(new Fact(6, "What is the total amount of water used to manufacture a new car, including tires? 39,090 gallons per car.", type));
                list_Facts.Add(new Fact(9, "How much does a liter of water weigh? One liter of water, at 20 degrees Celsius, weighs 1 kilogram.", type));
                list_Facts.Add(new Fact(3, "How much water does it take to make four new tires? 2,072 gallons.", type));
                list_Facts.Add(new Fact(7, "How much water does it take to process a quarter pound of hamburger? Approximately one gallon.", type));
                // Television is set here and again near the end. The trial wording re-added below
                // carries 50, so it sorts ahead of the other Television entries.
                type = FactCatergory.Television;
                list_Facts.Add(new Fact(8, "Ewan McGregor was offered, but turned down, the part of Neo. Will Smith was also approached to play Neo but turned it down in order make Wild Wild West (1999).", type));
                list_Facts.Add(new Fact(50, "Arnold Schwarzenegger's famous line in The Terminator 'I'll be back' was originally scripted as 'I'll come back'.", type));
                list_Facts.Add(new Fact(7, "The Lord of the Rings: The Fellowship of the Ring (2001), Lord of the Rings: The Two Towers, The (2002), and The Lord of the Rings: The Return of the King (2003), were filmed simultaneously. The back-to-back shoot lasted a record 274 days.", type));
                list_Facts.Add(new Fact(5, "The word 'Jedi' is derived from the Japanese words 'Jidai Geki' which translate as 'period drama.' A period drama is a Japanese TV soap opera program set in the samurai days. ", type));
                list_Facts.Add(new Fact(4, "George Clooney says he will never get married, nor have any children. Michelle Pfeiffer and Nicole Kidman bet $10000 each that he would be a father before he turns 40 (George Clooney was born May 6, 1961).", type));
                list_Facts.Add(new Fact(2, "Quentin Tarantino delayed the filming of kill bill because Uma Thurman was pregnant.", type));
                // Nature has entries only in this block and only in the full list.
                type = FactCatergory.Nature;
                list_Facts.Add(new Fact(4, "Saturn is huge. It is the second largest planet in our Solar System. Only Jupiter is bigger. ", type));
                list_Facts.Add(new Fact(6, "If the ocean's total salt content were dried, it would cover the continents to a depth of 5 feet. ", type));
                list_Facts.Add(new Fact(7, "If mined, all the gold suspended in the world's seawater would give each person on Earth 9 pounds. ", type));
                list_Facts.Add(new Fact(6, "At 39 degrees Fahrenheit, the temperature of almost all of the deep ocean is only a few degrees above freezing. ", type));
                list_Facts.Add(new Fact(6, "A slow cascade of water beneath the Denmark Strait sinks 2.2 miles, more than 3.5 times farther than Venezuela's Angel Falls, the tallest waterfall on land. ", type));
                list_Facts.Add(new Fact(4, "Canada has the longest coastline of any country, at 56,453 miles or around 15 percent of the world's 372,384 miles of coastlines. ", type));
                list_Facts.Add(new Fact(6, "The oceans cover 71 percent of the Earth's surface and contain 97 percent of the Earth's water. Less than 1 percent is fresh water, and 2-3 percent is contained in glaciers and ice caps. ", type));
                list_Facts.Add(new Fact(8, "Ninety percent of all volcanic activity occurs in the oceans. In 1993, scientists located the largest known concentration of active volcanoes on the sea floor in the South Pacific. ", type));
                list_Facts.Add(new Fact(8, "Antarctic ice has been increasing and the extent last year was the greatest in the satellite-monitoring era. We are running ahead of last year's record pace.", type));
                // This is another only-full entry at 50, so it shows up in a full-mode rating
                // query for 50 even though it never appears in the trial.
                list_Facts.Add(new Fact(50, "Reconstruction of paleoclimatological CO2 concentrations demonstrates that carbon dioxide concentration today is near its lowest level since the Cambrian Era some 550 million years ago, when there was almost 20 times as much. ", type));
                list_Facts.Add(new Fact(7, "CO2 is not a pollutant, but a naturally occurring gas. Together with chlorophyll and sunlight, it is an essential ingredient in photosynthesis and is, accordingly, plant food.", type));
                list_Facts.Add(new Fact(6, "CO2 has been totally uncorrelated with temperature over the last decade, and significantly negative since 2002.", type));
                list_Facts.Add(new Fact(8, "Carbon dioxide is a trace gas and by itself will produce little warming. Also, as CO2 increases, the incremental warming is less, as the effect is logarithmic so the more CO2, the less warming it produces.", type));
                list_Facts.Add(new Fact(7, "Temperatures have been cooling since 2002, even as carbon dioxide has continued to rise.", type));
                // This Health block has three entries. They follow the earlier Health blocks in a
                // filtered list.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(6, "On the average, to maintain desirable weight, men need about 2,700 calories per day and women need about 2,000 calories per day.", type));
                list_Facts.Add(new Fact(2, "Most Americans get more than 50 percent of their daily calories from fat, the American Heart Association recommends limiting fat to less than 30 percent of daily calories.", type));
                list_Facts.Add(new Fact(3, "Everyone needs some sodium in the diet to replace routine losses.", type));
                // Places is set here and again later for one entry. Several wordings below repeat
                // History texts, so the same sentence can be reached under two categories.
                type = FactCatergory.Places;
                list_Facts.Add(new Fact(6, "The first American chess tournament was held in New York in 1843.", type));
                list_Facts.Add(new Fact(2, "The 641 mile transportation network known as the Governor Thomas E. Dewey Thruway is the longest toll road in the United States. ", type));
                list_Facts.Add(new Fact(6, "New York City has 722 miles of subway track. ", type));
                // This copy lacks the trailing space that the History copy has, so the two strings
                // are not equal. Both still match the same lower-cased search.
                list_Facts.Add(new Fact(50, "The first presentation of 3D films before a paying audience took place at Manhattan's Astor Theatre on June 10, 1915.", type));
                list_Facts.Add(new Fact(6, "The Big Apple is a term coined by musicians meaning to play the big time. ", type));
                list_Facts.Add(new Fact(8, "New York was the first state to require license plates on cars. ", type));
                list_Facts.Add(new Fact(5, "New York has over 70,000 miles of rivers and streams. ", type));
                // Products appears in both branches. In this block the re-added trial wording is
                // numbered 50 and comes last, but a sort moves it ahead of the others.
                type = FactCatergory.Products;
                list_Facts.Add(new Fact(2, "Blueberry Jelly Bellies were created especially for former president Ronald Reagan of the United States.", type));
                list_Facts.Add(new Fact(7, "96% of candles that are purchased are by women.", type));
                list_Facts.Add(new Fact(9, "The hundred billionth crayon made by Crayola was Periwinkle Blue.", type));
                list_Facts.Add(new Fact(8, "Mr. Potatohead was the first toy advertised on TV.", type));
                list_Facts.Add(new Fact(6, "During the Vietnam War, soldiers used Slinkies as radio antennas by stretching the coiled-up toys between two trees.", type));
                list_Facts.Add(new Fact(50, "At one time all Coca-Cola was green.", type));
                // Professions is set here and again later. These three entries lead a Professions
                // filter.
                type = FactCatergory.Professions;
                list_Facts.Add(new Fact(9, "The average bank teller loses about $250 every year.", type));
                list_Facts.Add(new Fact(4, "Nevada has more out-of-work dancers than any other American state.", type));
                list_Facts.Add(new Fact(9, "Programming is an awesome trade or hobby. ", type));
                // Science is set here and again later for one more entry.
                type = FactCatergory.Science;
                list_Facts.Add(new Fact(7, "It is thought that more damage was done by the resulting fire after the 1906 San Francisco earthquake than by the earthquake itself.", type));
                list_Facts.Add(new Fact(7, "Clouds fly higher during the day than the night.", type));
                list_Facts.Add(new Fact(6, "The deepest earthquakes typically occur at plate boundaries where the Earth's crust is being subducted into the Earth's mantle. These occur as deep as 750 km (400 miles) below the surface.", type));
                list_Facts.Add(new Fact(6, "Most earthquakes occur at depths of less than 80 km (50 miles) from the Earth's surface.", type));
                list_Facts.Add(new Fact(7, "It is estimated that there are 500,000 detectable earthquakes in the world each year. 100,000 of those can be felt, and 100 of them cause damage.", type));
                list_Facts.Add(new Fact(7, "Because steel expands when it gets hot, the Eiffel Tower is six inches taller in the summer than in the winter.", type));
                list_Facts.Add(new Fact(9, "A 'femtosecond' is one quadrillionth of a second.", type));
                list_Facts.Add(new Fact(7, "When the Chilean earthquake occurred in 1960, seismographs recorded seismic waves that travelled all around the Earth. This phenomenon is called the free oscillation of the Earth.", type));
                list_Facts.Add(new Fact(6, "The greatest mountain range is the Mid-Ocean Ridge, extending 64,374 km (40,000 mi) from the Arctic Ocean to the Atlantic Ocean, around Africa, Asia, and Australia.", type));
                list_Facts.Add(new Fact(4, "The largest recorded earthquake in the world was a magnitude 9.5 (Mw) in Chile on May 22, 1960.", type));
                list_Facts.Add(new Fact(4, "Mars derives its name from the Greek word Ares. Ares was the Greek god of war, and Mars was named Ares most likely because of its reddish color when seen from Earth.", type));
                list_Facts.Add(new Fact(8, "Mars' surface temperatures range from lows around -125`C (-193`F) to as high as 25`C (77`F).", type));
                list_Facts.Add(new Fact(8, "The Martian Year is 1.88 Earth years (equal to 687 Earth days or 669 Mars days).", type));
                list_Facts.Add(new Fact(8, "There is no truly reliable early detection system for tsunamis yet.", type));
                list_Facts.Add(new Fact(8, "Tsunami wave heights when approaching a shore can reach 100 ft. or more.", type));
                list_Facts.Add(new Fact(9, "Ice always melts at 32 F, but water does not always freeze at 32 F. It must freeze onto something. However, at -40 F, water freezes spontaneously. If you poured a cup of water out of a window with the air temperature outside at -40 F, the water would freeze before it struck the ground.", type));
                // Only one of the two trial Sex wordings is re-added under Sex, at 9. The other
                // one lives in the Miscellaneous block below.
                type = FactCatergory.Sex;
                list_Facts.Add(new Fact(9, "According to statistics, Australian women are most likely to have sex on the first date.", type));
                list_Facts.Add(new Fact(8, "Women who went to college are more likely than high school dropouts to enjoy both the giving and receiving of oral sex.", type));
                list_Facts.Add(new Fact(4, "Exhibitionists are most likely to be married men.", type));
                list_Facts.Add(new Fact(7, "Humans are the only species on earth that have face-to-face sex.", type));
                list_Facts.Add(new Fact(4, "Jazz fans and gun owners are among the most sexually active Americans.", type));
                list_Facts.Add(new Fact(4, "The origin of the English word 'orgasm' derives from the Greek, 'orgaein,' meaning 'to swell' or 'be excited or lustful.'", type));
                list_Facts.Add(new Fact(8, "The word 'pornography' comes from the Greek meaning the 'writings of prostitutes.'", type));
                list_Facts.Add(new Fact(8, "Semen contains small amounts of more than thirty elements, including fructose, ascorbic acid, cholesterol, creatine, citric acid, lactic acid, nitrogen, vitamin B12, and various salts and enzymes and it is extremely good for you.", type));
                // This Health assignment covers a single entry, which is followed immediately by a
                // Sports assignment.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(8, "Men get hiccups more often than women.", type));
                // Sports is set here and again near the end. The golf wording re-added from the
                // trial is numbered 50 and sorts first among Sports facts.
                type = FactCatergory.Sports;
                list_Facts.Add(new Fact(7, "Fishing is the biggest participant sport in the world.", type));
                list_Facts.Add(new Fact(4, "In 1975 Junko Tabei from Japan became the first woman to reach the top of Everest.", type));
                list_Facts.Add(new Fact(8, "Soccer/Football is the most attended or watched sport in the world.", type));
                list_Facts.Add(new Fact(50, "There are 336 dimples in a regulation golf ball.", type));
                // All Technology entries come from this block, so a Technology filter returns
                // exactly these.
                type = FactCatergory.Technology;
                list_Facts.Add(new Fact(8, "In the computer game, 'Where in the World is Carmen Sandiego? Treasures of Knowledge', it is revealed Carmen was a child prodigy, having won a substantial amount of money when she was ten years old. ", type));
                list_Facts.Add(new Fact(8, "Sid Meier was the third major designer to plan a computer version of Civilization, but the first to actually carry out that plan. ", type));
                list_Facts.Add(new Fact(8, "Two in three Commodore 64's during its launch were defective.", type));
                list_Facts.Add(new Fact(6, "'Weird Al' Yankovic sang about the Commodore 64 in his song 'It's All About The Pentiums.' ", type));
                list_Facts.Add(new Fact(6, "A Daemon is a process in an operating system that runs in the background.", type));
                list_Facts.Add(new Fact(4, "A Dig Dug unit appears in the 1983 movie 'WarGames'. ", type));
                list_Facts.Add(new Fact(7, "300 billion - the number of e-mails dispatched every day worldwide. in 2001 the traffic was less than 12 billion of which 88 per cent are junk.", type));
                list_Facts.Add(new Fact(8, "The longest common English word that can be typed using only the left hand (using conventional hand placement) is stewardesses. The words sweaterdresses and aftercataracts are longer, but they are not in all dictionaries.", type));
                list_Facts.Add(new Fact(8, "The longest English word that can be typed with the right hand only (using conventional hand placement) is johnny-jump-up, or alternatively polyphony.", type));
                list_Facts.Add(new Fact(7, "The word typewriter can be typed entirely using the top row of the QWERTY keyboard.", type));
                list_Facts.Add(new Fact(6, "The average person is expected to type 30-40 words per minute using the touch typing technique on a QWERTY keyboard. 40-50 words per minute is considered excellent, and some have been clocked at over 90 words per minute. ", type));
                list_Facts.Add(new Fact(8, "It takes only about eight minutes for a Space Shuttle to accelerate to a speed of more than 17,000 miles (27,359 kilometers) per hour. ", type));
                list_Facts.Add(new Fact(8, "The energy released by the three Space Shuttle main engines is equivalent to the output of 23 Hoover Dams. ", type));
                // This second Animals block brings the remaining trial wordings back at 50. Any
                // Animals entry added here still comes after the earlier Animals block in a
                // filtered list.
                type = FactCatergory.Animals;
                list_Facts.Add(new Fact(5, "The one food a cockroach won't eat is a cucumber.", type));
                list_Facts.Add(new Fact(7, "In the summer of 1997, the penguins at the Edinburgh zoo in Scotland shed all their feathers due to a heat wave. In order to prevent them from burning zookeepers had to apply suntan lotion to the birds.", type));
                list_Facts.Add(new Fact(8, "Scientists say dog spit contains germ killing substances.", type));
                list_Facts.Add(new Fact(7, "Crows are often found in many movies, but did you know that experts can actually tell where a movie was filmed cause crows in the east have different accents then those in the west? In the USA at least.", type));
                list_Facts.Add(new Fact(8, "Starfish have 8 eyes -- 1 at the end of each leg.", type));
                list_Facts.Add(new Fact(7, "In Cleveland, Ohio, it's illegal to catch mice without a hunting license.", type));
                list_Facts.Add(new Fact(9, "3,000 out of every 3,001 calico kittens born are females.", type));
                list_Facts.Add(new Fact(50, "If you pet your pig, it will have a larger litter. Pigs, like people, respond to kindness. ", type));
                list_Facts.Add(new Fact(7, "The world's termites outweigh the world's humans 10 to 1.", type));
                list_Facts.Add(new Fact(9, "For every human on Earth, there are 1 million ants. ", type));
                list_Facts.Add(new Fact(8, "A shark can detect one part of blood in 100 million parts of water.", type));
                list_Facts.Add(new Fact(50, "A rat can last longer without water than a camel.", type));
                list_Facts.Add(new Fact(8, "A giraffe can clean its ears with its 21-inch tongue!", type));
                list_Facts.Add(new Fact(9, "Chocolate kills dogs! True, chocolate effects a dogs heart and nervous system, a few ounces enough to kill a small sized dog.", type));
                list_Facts.Add(new Fact(7, "Most lipstick contains fish scales.", type));
                list_Facts.Add(new Fact(9, "Orcas (killer whales) kill sharks by torpedoing up into the shark's stomach from underneath, causing the shark to explode.", type));
                list_Facts.Add(new Fact(7, "A male emperor moth can smell a female emperor moth up to 7 miles away.", type));
                list_Facts.Add(new Fact(50, "Human birth control pills work on gorillas.", type));
                list_Facts.Add(new Fact(7, "A shark is the only fish that can blink with both eyes. ", type));
                list_Facts.Add(new Fact(7, "There are more chickens than people in the world. ", type));
                list_Facts.Add(new Fact(8, "The world's largest amphibian is the giant salamander. It can grow up to 5 ft. in length.  ", type));
                list_Facts.Add(new Fact(8, "An ostrich's eye is bigger that it's brain. ", type));
                list_Facts.Add(new Fact(9, "Turtles can breathe through their butts. ", type));
                list_Facts.Add(new Fact(7, "A giraffe has a 21-inch tongue.  ", type));
                list_Facts.Add(new Fact(50, "On average people fear spiders more than death.  ", type));
                list_Facts.Add(new Fact(9, "A dragonfly has a life span of 24 hours. ", type));
                list_Facts.Add(new Fact(9, "Mosquito repellents don't repel. They hide you. The spray blocks the mosquito's sensors so they don't know you're there. ", type));
                list_Facts.Add(new Fact(8, "A newborn kangaroo is about 1 inch in length. ", type));
                list_Facts.Add(new Fact(9, "The tentacles of the giant Arctic jellyfish can reach 120 feet (36.6 meters) in length.  ", type));
                list_Facts.Add(new Fact(9, "Children are more allergic to cockroaches than they are to cats!.", type));
                // This entry is numbered 50 and exists only in the full list, so it joins a
                // full-mode rating query for 50.
                list_Facts.Add(new Fact(50, "Studies show that if a cat falls off the seventh floor of a building it has about thirty percent less chance of surviving than a cat that falls off the twentieth floor. It supposedly takes about eight floors for the cat to realize what is occurring, relax and correct itself. ", type));
                // Companies, Crime and Food are each reassigned in quick succession. Every Add
                // lands in the category set most recently before it.
                type = FactCatergory.Companies;
                list_Facts.Add(new Fact(7, "Wal-Mart Stores bought $18 billion of goods from China in 2004 making it China's eighth-largest trading partner. ", type));
                type = FactCatergory.Crime;
                list_Facts.Add(new Fact(7, "Guinness Book of Records holds the record for being the book most often stolen from public libraries. ", type));
                type = FactCatergory.Food;
                list_Facts.Add(new Fact(7, "Almonds are a member of the peach family. ", type));
                list_Facts.Add(new Fact(7, "Ketchup was sold in the 1830s as medicine.", type));
                list_Facts.Add(new Fact(8, "A raisin dropped in a glass of fresh champagne will bounce up and down continually from the bottom of the glass to the top.", type));
                list_Facts.Add(new Fact(9, "A person cannot taste food unless it is mixed with saliva.", type));
                list_Facts.Add(new Fact(7, "Bubble gum contains rubber.", type));
                list_Facts.Add(new Fact(6, "Celery has negative calories! It takes more calories to eat a piece of celery than the celery has in it to begin with.", type));
                list_Facts.Add(new Fact(8, "Chewing gum while peeling onions will keep you from crying!", type));
                list_Facts.Add(new Fact(8, "It would take 2,833 Original Glazed doughnuts piled flat on top of each other to reach as high as the Australian MCG stadium light towers. ", type));
                list_Facts.Add(new Fact(4, "It takes 15 premium coffee beans to fire up just a single shot of Krispy Kreme espresso! ", type));
                list_Facts.Add(new Fact(4, "It takes a team of Krispy Kreme Doughnut Chefs more than five hours to hand make and cook a batch of doughnuts! ", type));
                list_Facts.Add(new Fact(8, "Krispy Kreme doughnuts are formed from dough extruded by air pressure to form a perfect doughnut shape. Therefore, the infamous doughnut hole actually doesn't exist at Krispy Kreme. ", type));
                list_Facts.Add(new Fact(6, "Doughnuts trace their history back to Dutch cakes, which had nuts embedded in their centers. Dutch-American settlers combined 'dough' and 'nut' and the rest is history.", type));
                list_Facts.Add(new Fact(5, "Mexicans consumed more Coca-Cola products than Americans, on average, in 2005. The average Mexican consumed 533 beverages during 2005, while the average American consumed 431.", type));
                list_Facts.Add(new Fact(50, "American Airlines saved $40,000 in 1987 by eliminating 1 olive from each salad served in first-class.  ", type));
                list_Facts.Add(new Fact(7, "Every second, Americans collectively eat one hundred pounds of chocolate. ", type));
                list_Facts.Add(new Fact(8, "Americans on average eat 18 acres of pizza every day. ", type));
                list_Facts.Add(new Fact(7, "In 1976, the 10 billionth gallon of Coca-Cola syrup was produced.", type));
                list_Facts.Add(new Fact(8, "If all the Coca-Cola vending machines in the U.S. were stacked one on top of each other, the pile would be over 450 miles high.  ", type));
                list_Facts.Add(new Fact(6, "The first product to have a bar code was Wrigley's gum.  ", type));
                list_Facts.Add(new Fact(7, "In February 1901, Dixie Coca-Cola Bottling Company in Atlanta, Georgia changed its name to The Coca-Cola Bottling Company.  ", type));
                list_Facts.Add(new Fact(7, "The liquid inside young coconuts can be used as substitute for blood plasma.  ", type));
                list_Facts.Add(new Fact(4, "A can of SPAM is opened every 4 seconds. ", type));
                list_Facts.Add(new Fact(8, "The microwave was invented after a researcher walked by a radar tube and a chocolate bar melted in his pocket. ", type));
                // A single Math entry, placed after the earlier Math block when filtering.
                type = FactCatergory.Math;
                list_Facts.Add(new Fact(8, "The number of possible ways of playing the first four moves per side in a game of chess is 318,979,564,000.", type));
                // This Health block includes two re-added trial wordings at 50. A Health sort in
                // full mode puts them at the top.
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(7, "The longest living cells in the body are brain cells which can live an entire lifetime.  ", type));
                list_Facts.Add(new Fact(4, "Our eyes are always the same size from birth, but our nose and ears never stop growing. ", type));
                list_Facts.Add(new Fact(8, "Nurses and doctors wash their hands between patients less than one-third of the time.  ", type));
                list_Facts.Add(new Fact(7, "In your lifetime, you'll shed over 40 pounds of skin. ", type));
                list_Facts.Add(new Fact(50, "Sneeze travels out of your mouth at over 130 miles (200 km) an hour. ", type));
                list_Facts.Add(new Fact(8, "Gardening is said to be one of the best exercises for maintaining healthy bones.", type));
                list_Facts.Add(new Fact(5, "Every person has a unique tongue print.", type));
                list_Facts.Add(new Fact(50, "There are more germs in the human mouth than in the anus. ", type));
                list_Facts.Add(new Fact(5, "The average person has 100,000 hairs on his/her head. Each hair grows about 5 inches (12.7 cm) every year. ", type));
                list_Facts.Add(new Fact(4, "62 percent of American residents aged 14 and over smoke. ", type));
                list_Facts.Add(new Fact(5, "Your odds of being killed by space debris are approximately 1 in 5 billion per year. ", type));
                list_Facts.Add(new Fact(7, "Your stomach has to produce a new layer of mucus every two weeks otherwise it will digest itself.", type));
                // The third History block. Its entries come last in a History filter.
                type = FactCatergory.History;
                list_Facts.Add(new Fact(8, "The Spanish Flu of 1918, which killed at least 50 million people world-wide, originated in Kansas, not Spain. ", type));
                list_Facts.Add(new Fact(9, "The very first bomb dropped by the Allies on Berlin during World War II killed the only elephant in the Berlin Zoo. ", type));
                list_Facts.Add(new Fact(6, "During the American Civil War, 185,000 troops died in combat or of battle-related wounds, 373,000 died of disease. ", type));
                list_Facts.Add(new Fact(7, "Before toilet paper was invented, French royalty wiped their bottoms with fine linen.", type));
                list_Facts.Add(new Fact(6, "Early Romans used to use porcupine quills as toothpicks.", type));
                type = FactCatergory.Holidays;

                type = FactCatergory.Language;
                list_Facts.Add(new Fact(7, "Tom Sawyer was the first novel written on a typewriter. ", type));
                list_Facts.Add(new Fact(8, "The word democracy is banned in online chat rooms in China. ", type));
                list_Facts.Add(new Fact(7, "Go. is the shortest complete sentence in the English language. I am. is another short one.", type));
                list_Facts.Add(new Fact(7, "No word in the English language rhymes with MONTH.", type));
                list_Facts.Add(new Fact(8, "The most common name in the world is Mohammed.  ", type));
                list_Facts.Add(new Fact(8, "Dreamt is the only English word that ends in the letters mt.", type));
                // The last Laws block. These entries follow the US, Australia and UK groups in a
                // Laws filter, and the re-added trial wording in it is numbered 50.
                type = FactCatergory.Laws;
                list_Facts.Add(new Fact(8, "The town of Kennesaw, Georgia has required its citizens to own a firearm and ammunition since 1982. ", type));
                list_Facts.Add(new Fact(7, "There is a law on the books of Detroit, Michigan that states that Alligators may not be tied to fire hydrants.", type));
                list_Facts.Add(new Fact(8, "The Bureau of Standards says that the electron is the fastest thing in the world. ", type));
                list_Facts.Add(new Fact(9, "In Colombia, an individual can be fined up to $90,000 for gossiping. ", type));
                list_Facts.Add(new Fact(7, "55.1% of all US prisoners are in prison for drug offenses.  ", type));
                list_Facts.Add(new Fact(8, "There are 50 million abortions performed every year world-wide. An estimated 40% of those are performed illegally.", type));
                list_Facts.Add(new Fact(50, "There are no clocks in Las Vegas gambling casinos.", type));
                list_Facts.Add(new Fact(7, "Donald Duck comics were banned from Finland because he doesn't wear pants.", type));
                list_Facts.Add(new Fact(8, "A Saudi Arabian woman can get a divorce if her husband doesn't give her coffee.", type));
                // A single Math entry. It comes after both earlier Math blocks in a filtered list.
                type = FactCatergory.Math;
                list_Facts.Add(new Fact(9, "2 and 5 are the only prime numbers that end in 2 or 5.  ", type));
                // This is the second Medical block, with three entries.
                type = FactCatergory.Medical;
                list_Facts.Add(new Fact(9, "The first owner of the Marlboro Company died of lung cancer. ", type));
                list_Facts.Add(new Fact(8, "From the age of thirty, humans gradually begin to shrink in size.", type));
                list_Facts.Add(new Fact(6, "On an average, 12 newborns are given to the wrong parents daily.", type));
                type = FactCatergory.Military;
                // This is the longest block of the branch. Everything from here until the
                // Television assignment is filed as Miscellaneous, including texts about plants
                // and animals, because the category comes only from `type` and never from the
                // wording.
                type = FactCatergory.Miscellaneous;
                list_Facts.Add(new Fact(7, "A lump of pure gold the size of a matchbook can be flattened into a sheet the size of a tennis court. ", type));
                list_Facts.Add(new Fact(8, "Nearly 91% of all senior citizens rely on prescription drugs on a regular basis. ", type));
                list_Facts.Add(new Fact(50, "A Boeing 747s wingspan is longer than the Wright brother's first flight.  ", type));
                list_Facts.Add(new Fact(7, "The most popular car color between 2000 and 2005 was silver. ", type));
                list_Facts.Add(new Fact(8, "The cigarette lighter was invented before the match.  ", type));
                list_Facts.Add(new Fact(6, "The cost of prescription drugs in the US has increased on average by 8.3% annually since 1994. The average rate of inflation during this time period was only about 2.5%. ", type));
                list_Facts.Add(new Fact(8, "It's impossible to sneeze with your eyes open. ", type));
                // This repeats a trial wording, but the number here is 9 rather than 49. A rating
                // query for 49 therefore finds it only in trial mode.
                list_Facts.Add(new Fact(9, "The king of hearts is the only king without a mustache.  ", type));
                list_Facts.Add(new Fact(7, "The average person laughs 15 times a day. ", type));
                list_Facts.Add(new Fact(7, "You share your birthday with at least 9 million other people in the world. ", type));
                list_Facts.Add(new Fact(8, "Every time you lick a stamp, you're consuming 1/10 of a calorie. ", type));
                list_Facts.Add(new Fact(7, "Thirty-five percent of the people who use personal ads for dating are already married.  ", type));
                list_Facts.Add(new Fact(8, "In 1994, there were four murders and eight attempted murders of abortion providers in the United States. In 2004, there were zero. ", type));
                list_Facts.Add(new Fact(6, "The longest one-syllable word in the English language is screeched.", type));
                list_Facts.Add(new Fact(6, "Rubber bands last longer when refrigerated.", type));
                list_Facts.Add(new Fact(4, "There are no words in the dictionary that rhyme with: orange, purple, and silver!", type));
                list_Facts.Add(new Fact(7, "The dot over the letter 'i' is called a tittle.", type));
                list_Facts.Add(new Fact(50, "Peanuts are one of the ingredients of dynamite. ", type));
                list_Facts.Add(new Fact(7, "Fine-grained volcanic ash can be found as an ingredient in some toothpastes.", type));
                list_Facts.Add(new Fact(5, "In 2004, there were about 36 million people in the US aged 65 and over. ", type));
                list_Facts.Add(new Fact(7, "In 2005, the US government spent on average over $20,000 for each household. ", type));
                list_Facts.Add(new Fact(8, "The average person falls asleep in 17 minutes. ", type));
                list_Facts.Add(new Fact(6, "203 million dollars is spent on barbed wire each year in the U.S.", type));
                list_Facts.Add(new Fact(7, "More than half of women in the United States will not leave their home without makeup on. ", type));
                list_Facts.Add(new Fact(7, "Fruit is really the part of a flower in which seeds grow. Cherries, apples, and even milkweed pods are fruit.", type));
                list_Facts.Add(new Fact(4, "Buds are small swellings on a plant from which a shoot, leaf, or flower usually develops.", type));
                list_Facts.Add(new Fact(6, "The primary root is the first thing to sprout from a seed, and it grows downward.", type));
                list_Facts.Add(new Fact(6, "A seed contains its own food supply, which helps the sprouting plant as it begins its new life.", type));
                list_Facts.Add(new Fact(6, "Roots are covered with root hairs that absorb water and minerals.", type));
                list_Facts.Add(new Fact(7, "Grapes and clematis have stems that climb with tendrils, which hold onto a surface, as the stems get longer.", type));
                list_Facts.Add(new Fact(8, "In the weightlessness of space a frozen pea will explode if it comes in contact with Pepsi. ", type));
                list_Facts.Add(new Fact(7, "The increased electricity used by modern appliance parts is causing a shift in the Earth's magnetic field. By the year 2327, the North Pole will be located in mid-Kansas USA, while the South Pole will be just off the coast of East Africa. ", type));
                list_Facts.Add(new Fact(9, "The idea for 'tribbles' in Star Trek came from gerbils, since some gerbils are actually born pregnant. ", type));
                list_Facts.Add(new Fact(9, "Male rhesus monkeys often hang from tree branches by their amazing prehensile penises. ", type));
                list_Facts.Add(new Fact(6, "Smearing a small amount of dog feces on an insect bite will relieve the itching and swelling. ", type));
                list_Facts.Add(new Fact(4, "The Boeing 747 is capable of flying upside-down if it weren't for the fact that the wings would shear off when trying to roll it over. ", type));
                list_Facts.Add(new Fact(8, "The trucking company Elvis Presley worked at as a young man was owned by Frank Sinatra. ", type));
                list_Facts.Add(new Fact(9, "The only golf course on the island of Tonga has 15 holes, and there's no penalty if a monkey steals your golf ball. ", type));
                list_Facts.Add(new Fact(8, "Legislation passed during WWI making it illegal to say 'gesundheit' to a sneezer was never repealed. ", type));
                list_Facts.Add(new Fact(8, "SCUBA divers cannot pass gas at depths of 55 feet or below. ", type));
                list_Facts.Add(new Fact(4, "Catfish are the only animals that naturally have an ODD number of whiskers. ", type));
                list_Facts.Add(new Fact(8, "The Air Force's F-117 fighter uses aerodynamics discovered during research into how bumblebees fly. ", type));
                list_Facts.Add(new Fact(9, "Silly Putty was 'discovered' as the residue left behind after the first latex condoms were produced. It's not widely publicized for obvious reasons. ", type));
                list_Facts.Add(new Fact(8, "A cat's purr has the same romance-enhancing frequency as the voice of singer Barry White. ", type));
                list_Facts.Add(new Fact(9, "The volume of water that the Giant Sequoia tree consumes in a 24-hour period contains enough suspended minerals to pave 1.3 feet of a 2-lane concrete freeway. ", type));
                list_Facts.Add(new Fact(8, "King Henry VIII slept with a gigantic axe. ", type));
                list_Facts.Add(new Fact(9, "Touch-tone telephone keypads were originally planned to have buttons for Police and Fire Departments, but they were replaced with * and # when the project was cancelled in favor of developing the 911 system. ", type));
                list_Facts.Add(new Fact(3, "Calvin, of the 'Calvin and Hobbes' comic strip, was patterned after American President Calvin Coolidge, who had a pet tiger as a boy. ", type));
                list_Facts.Add(new Fact(6, "Watching an hour-long soap opera burns more calories than watching a three-hour baseball game. ", type));
                list_Facts.Add(new Fact(7, "Until 1978, Camel cigarettes contained minute particles of real camels. ", type));
                list_Facts.Add(new Fact(8, "You can actually sharpen the blades on a pencil sharpener by wrapping your pencils in aluminum foil before inserting them. ", type));
                list_Facts.Add(new Fact(6, "To human taste buds, Zima is virtually indistinguishable from zebra urine. ", type));
                list_Facts.Add(new Fact(7, "Seven out of every ten hockey players will lose a tooth during a game.", type));
                list_Facts.Add(new Fact(7, "A team of University of Virginia researchers released a study promoting the picking of one's nose, claiming that the benefits of keeping nasal passages free of infectious blockages far outweigh the negative social connotations. ", type));
                list_Facts.Add(new Fact(9, "Urine from male cape water buffaloes is so flammable that some tribes use it for lantern fuel. ", type));
                list_Facts.Add(new Fact(9, "Due to the angle at which the optic nerve enters the brain, staring at a blue surface during sex greatly increases the intensity of orgasms. ", type));
                list_Facts.Add(new Fact(8, "Never hold your nose and cover your mouth when sneezing, as it has been known to blow out your eyeballs although rarely. ", type));
                list_Facts.Add(new Fact(8, "Centuries ago, purchasing real estate often required having one or more limbs amputated in order to prevent the purchaser from running away to avoid repayment of the loan. Hence a purchase was said to cost 'an arm and a leg'.", type));
                list_Facts.Add(new Fact(7, "Aardvarks are allergic to radishes, but only during summer months. ", type));
                list_Facts.Add(new Fact(9, "When immersed in liquid, a dying sparrow will make a sound like a crying baby. ", type));
                list_Facts.Add(new Fact(7, "In WWII the US military planned to airdrop over France propaganda in the form of Playboy magazine, with coded messages hidden in the models' turn-ons and turn-offs. The plan was scrapped because of a shortage of metal for staples. ", type));
                list_Facts.Add(new Fact(2, "Napoleon's favorite type of wood was knotty chestnut. ", type));
                list_Facts.Add(new Fact(6, "The world's smartest pig, owned by a mathematics teacher in Madison USA, memorized the multiplication tables up to 6. ", type));
                list_Facts.Add(new Fact(7, "Due to the natural 'momentum' of the ocean, most saltwater fish cannot swim backwards. ", type));
                list_Facts.Add(new Fact(8, "In ancient Greece, children of wealthy families were dipped in olive oil at birth to keep them hairless throughout their lives. ", type));
                list_Facts.Add(new Fact(6, "It is nearly three miles farther to fly from Amarillo, Texas to Louisville, Kentucky than it is to return from Louisville to Amarillo. ", type));
                list_Facts.Add(new Fact(8, "The original inspiration for Barbie dolls comes from dolls developed by German propagandists in the late 1930s to impress young girls with the ideal notions of Aryan features.", type));
                list_Facts.Add(new Fact(9, "The Venezuelan brown bat can detect and dodge individual raindrops in mid-flight, arriving safely back at his cave completely dry. ", type));
                list_Facts.Add(new Fact(6, "A notch in a tree will remain the same distance from the ground as the tree grows.", type));
                list_Facts.Add(new Fact(7, "Banana oil is made from petroleum.", type));
                list_Facts.Add(new Fact(7, "84% of a raw apple and 96% of a raw cucumber is water.", type));
                list_Facts.Add(new Fact(8, "The largest single flower is the Rafflesia or 'corpse flower'. They are generally 3 feet in diameter with the record being 42 inches.", type));
                list_Facts.Add(new Fact(8, "Onions contain a mild antibiotic that fights infections, soothes burns, tames bee stings and relieves the itch of athletes foot.", type));
                list_Facts.Add(new Fact(6, "Quinine, one of the most important drugs known to man, is obtained from the dried bark of an evergreen tree native to South America.", type));
                list_Facts.Add(new Fact(7, "The rose family of plants, in addition to flowers, gives us apples, pears, plums, cherries, almonds, peaches and apricots.", type));
                list_Facts.Add(new Fact(9, "No species of wild plant produces a flower or blossom that is absolutely black, and so far, none has been developed artificially.", type));
                list_Facts.Add(new Fact(8, "Nutmeg is extremely poisonous if injected intravenously.", type));
                list_Facts.Add(new Fact(6, "The bright orange color of carrots tell you they are an excellent source of Vitamin A which is important for good eyesight, especially at night.", type));
                // Three entries in the full branch are numbered 1, and this is one of them. A
                // descending sort sends all three to the end, keeping their relative order.
                list_Facts.Add(new Fact(1, "A plant's stem appears and grows upward shortly after the primary root appears. It continues to grow above ground level.", type));
                list_Facts.Add(new Fact(2, "Water and minerals flow upward through the roots into the stem of the plant and then into the leaves of the plant.", type));
                list_Facts.Add(new Fact(2, "Petals are usually colorful, and they attract insects and birds that help with pollination.", type));
                // The second Television block. Its entries follow the earlier Television ones when
                // filtering.
                type = FactCatergory.Television;
                list_Facts.Add(new Fact(4, "Donald Duck's middle name is Fauntleroy.", type));
                list_Facts.Add(new Fact(3, "The first toilet ever seen on television was on 'Leave It to Beaver'.", type));
                list_Facts.Add(new Fact(4, "Because metal was scarce, the Oscars given out during World War II were made of plaster.", type));
                list_Facts.Add(new Fact(7, "In most advertisements, the time displayed on a watch is 10:10. ", type));
                list_Facts.Add(new Fact(3, "All of the clocks in the movie Pulp Fiction are stuck on 4:20. ", type));
                // The third Celebrities block. Its last entry is numbered 1, so it falls to the
                // bottom of a sorted Celebrities list.
                type = FactCatergory.Celebrities;
                list_Facts.Add(new Fact(9, "Einstein couldn't speak fluently when he was nine. His parents thought he might be retarded.", type));
                list_Facts.Add(new Fact(9, "George Washington grew marijuana in his garden.", type));
                list_Facts.Add(new Fact(9, "Leonardo Da Vinci could write with one hand and draw with the other at the same time.", type));
                list_Facts.Add(new Fact(9, "Leonardo Da Vinci took 10 years to paint Mona Lisa's lips.", type));
                list_Facts.Add(new Fact(8, "Bruce Lee was so fast that they actually had to slow a film down so you could see his moves. Chuck Norris was not impressed.", type));
                list_Facts.Add(new Fact(6, "Winston Churchill was born in a ladies' room during a dance. ", type));
                list_Facts.Add(new Fact(9, "Cleopatra married two of her brothers.", type));
                list_Facts.Add(new Fact(1, "Abraham Lincoln was the only U.S. president to hold a patent. It was for an invention to buoy boats over shallow rivers. ", type));
                // Places, Professions, Science, Health, TheWorld and Sports each get short blocks
                // here. Each block joins the earlier entries of its category in a filter.
                type = FactCatergory.Places;
                list_Facts.Add(new Fact(2, "Maine is the only American state whose name is just one syllable. ", type));
                type = FactCatergory.Professions;
                list_Facts.Add(new Fact(9, "A typical full-time worker in the US with a four-year college degree earns about $50,000. This is 62% more than a worker with only a high-school diploma. ", type));
                list_Facts.Add(new Fact(7, "Ninety percent of New York City cabbies are recently arrived immigrants.  ", type));
                type = FactCatergory.Science;
                list_Facts.Add(new Fact(7, "Us Money isn't made out of paper, it's made out of cotton. Before the 1950's, it was made from the stem and leaves of a marijuana plant.", type));
                type = FactCatergory.Health;
                list_Facts.Add(new Fact(7, "Women blink nearly twice as much as men.  ", type));
                type = FactCatergory.TheWorld;
                list_Facts.Add(new Fact(7, "Astronauts get taller when they are in space.", type));
                type = FactCatergory.Sports;
                list_Facts.Add(new Fact(6, "Average life span of a major league baseball: 7 pitches.  ", type));
                list_Facts.Add(new Fact(8, "The only sport played away from the earth is golf. In 1971 Astronaut Alan Shepard hit a ball 220 yards on the moon.", type));
                list_Facts.Add(new Fact(8, "Champion jump ropers can clear 7 jumps a second, now this doesn't seem to strange but think about it, in a second, that's pretty fast.", type));
                type = FactCatergory.Technology;
                // This is the final TheWorld block. Its entries come after the two earlier
                // TheWorld entries in a filtered list.
                type = FactCatergory.TheWorld;
                list_Facts.Add(new Fact(7, "At this moment, nearly 2,000 thunderstorms are taking place around the world.", type));
                list_Facts.Add(new Fact(7, "On a Canadian two dollar bill, the flag flying over the Parliament building is an American flag. ", type));
                list_Facts.Add(new Fact(9, "Antarctica is the only land on our planet that is not owned by any country.", type));
                list_Facts.Add(new Fact(7, "Canada is an Indian word meaning 'Big Village'.", type));
                list_Facts.Add(new Fact(9, "Tremendous erosion at the base of Niagara Falls (USA) undermines the shale cliffs and as a result the falls have receded approximately 7 miles over the last 10,000 years.  ", type));
                list_Facts.Add(new Fact(9, "The top five oil exporting nations in the World are Saudi Arabia, Russia, Norway, United Arab Emirates and Iran.  ", type));

            }//otherwise

            // Returns the list itself, not a copy. Since the list was created in this call, the
            // caller is its only owner.
            return list_Facts;
        }

        /// <summary>
        /// Collects the facts of one category by exact enum equality, in the order they occur in
        /// in_Facts. The result is never empty: when nothing matches, including when in_Facts is
        /// empty, it holds one placeholder Fact in the requested category. A new list is returned,
        /// so in_Facts itself is left unchanged.
        /// </summary>
        public List<Fact> ReturnAllFactsOf(FactCatergory in_Catergory, List<Fact> in_Facts)
        {
            List<Fact> new_List = new List<Fact>();
            // This is a single front-to-back pass, so the output keeps the input order. A list of
            // n facts costs n comparisons.
            for (int i = 0; i < in_Facts.Count; i++)
            {
                if (in_Facts[i].FactType == in_Catergory)
                {
                    new_List.Add(in_Facts[i]);
                }
            }
            // This check is what makes the result non-empty. Callers that index element 0 or
            // display the first entry depend on it.
            if (new_List.Count < 1)
            {
                // The placeholder is built with 999 and the requested category, and its text
                // includes the category name through string concatenation. For example, for Cars
                // the text begins "There are no Cars facts". It is created in either mode whenever
                // no fact matches.
                new_List.Add(new Fact(999, "There are no " + in_Catergory + " facts in the trial version. You can buy the full version by pressing Y now, and its only 80 points.", in_Catergory));
            }
            return new_List;
        }

        /// <summary>
        /// Collects the facts whose Rating equals in_Rating exactly, in input order. Unlike the
        /// category overload, it returns an empty list when nothing matches. For example, asking
        /// for 55 returns the single trial entry with that number in trial mode, but an empty list
        /// from the full facts.
        /// </summary>
        public List<Fact> ReturnAllFactsOf(int in_Rating, List<Fact> in_Facts)
        {
            List<Fact> new_List = new List<Fact>();
            for (int i = 0; i < in_Facts.Count; i++)
            {
                // Exact equality, so a query for 50 does not pick up 49 or 51. There is no range
                // or threshold here.
                if (in_Facts[i].Rating == in_Rating)
                {
                    new_List.Add(in_Facts[i]);
                }
            }
            // A new list is returned each time, and in_Facts keeps its contents and order.
            return new_List;
        }

        /// <summary>
        /// Returns the facts whose text contains in_Search, ignoring letter case, in input order.
        /// An empty search string matches every fact, because every string contains the empty
        /// string. A null search string throws when ToLower is called on it. Repeated wordings
        /// produce repeated hits.
        /// </summary>
        public List<Fact> ReturnAllFactsContaining(string in_Search, List<Fact> in_Facts)
        {
            List<Fact> new_List = new List<Fact>();
            // The search term is lowered once, outside the loop, rather than once per fact.
            string search = in_Search.ToLower();
            for (int i = 0; i < in_Facts.Count; i++)
            {
                // Both sides use ToLower with the current culture before an ordinal Contains,
                // which makes the match case-insensitive. For example, "KANGAROO" finds a fact
                // containing "kangaroo". Each fact's text is lowered again on every search, so the
                // cost grows with the total text length.
                if (in_Facts[i].FactInfo.ToLower().Contains(search))
                {
                    new_List.Add(in_Facts[i]);
                }
            }
            return new_List;
        }

        /// <summary>
        /// Sorts in_Facts in place from highest to lowest Rating with a bubble sort and returns the
        /// same list object. Any other reference to that list sees the new order. Swaps happen only
        /// on a strict less-than, so facts with equal ratings keep their original order.
        /// </summary>
        public List<Fact> ReturnAllFactsSortedByRating(List<Fact> in_Facts)
        {
            // `swap` records whether the last pass moved anything. The loop stops after the first
            // full pass with no swap, which is when every neighbouring pair is already in order.
            bool swap = true;
            while (swap)
            {
                swap = false;
                Fact temp;
                // The bound is Count - 1 because each step compares an element with its right-hand
                // neighbour. With zero or one element the body never runs, and the list is
                // returned unchanged.
                for (int i = 0; i < in_Facts.Count - 1; i++)
                {
                    // The right-hand element moves left only when its rating is greater. For
                    // example, ratings [3, 8, 8, 1] become [8, 3, 8, 1] and then [8, 8, 3, 1] on
                    // the first pass. The second pass finds no swap and the loop ends.
                    if (in_Facts[i].Rating < in_Facts[i + 1].Rating)
                    {
                        temp = in_Facts[i];
                        in_Facts[i] = in_Facts[i + 1];
                        in_Facts[i + 1] = temp;
                        swap = true;
                    }
                }
            }
            // This is the same reference that was passed in, now reordered.
            return in_Facts;
        }

        /// <summary>
        /// Filters by category first and then sorts the filtered result. Because the filter builds
        /// a new list, the caller's in_Facts keeps its original order here, unlike with the
        /// one-argument overload. When the category has no facts, the result is the single
        /// placeholder.
        /// </summary>
        public List<Fact> ReturnAllFactsSortedByRating(FactCatergory in_Catergory, List<Fact> in_Facts)
        {
            // The parameter is reassigned to the new filtered list, so the sort below reorders
            // that copy rather than the caller's list.
            in_Facts = ReturnAllFactsOf(in_Catergory, in_Facts);
            in_Facts = ReturnAllFactsSortedByRating(in_Facts);
            return in_Facts;
        }
        /// <summary>
        /// Turns in_Text into lines no wider than in_MaxLineWidth as measured by the game font, by
        /// inserting "\n" before any word that would overflow the current line. Each word is
        /// followed by a single space, so the result always ends with a space. A word wider than
        /// the limit is never split; it simply gets a line to itself.
        /// </summary>
        public string WrapText(string in_Text, float in_MaxLineWidth)
        {
            // Splitting on single spaces only means that two spaces in a row produce an empty
            // word. That empty word is measured as zero width but still appends a space and adds
            // spaceWidth to the line.
            string[] words = in_Text.Split(' ');

            StringBuilder sb = new StringBuilder();

            float lineWidth = 0f;

            // The width of one space is measured once and added after every word. The space
            // therefore counts toward the line that already holds the word, not toward the next
            // one.
            float spaceWidth = NORTALOR.CONTENT.g_ContentLoader.GET.GameFont.MeasureString(" ").X;

            foreach (string word in words)
            {
                Vector2 size = NORTALOR.CONTENT.g_ContentLoader.GET.GameFont.MeasureString(word);

                // The test uses strict less-than, and it leaves out the space that will follow the
                // word. For example, with a limit of 100, a space width of 5 and words 40, 30 and
                // 35 wide: 0+40 fits, so the line becomes 45; 45+30 fits, so it becomes 80;
                // 80+35=115 does not fit, so the third word starts a new line at 40.
                if (lineWidth + size.X < in_MaxLineWidth)
                {
                    // Appending the word and a trailing space together keeps the text and
                    // lineWidth in step, since lineWidth also adds spaceWidth after each word.
                    sb.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    // If the very first word is already too wide, this branch runs with nothing
                    // before it. The returned string then starts with "\n", an empty first line.
                    sb.Append("\n" + word + " ");
                    // The new line's width starts with the overflowing word and its space, not at
                    // zero, because that word now sits on it.
                    lineWidth = size.X + spaceWidth;
                }
            }

            // The string contains only the inserted "\n" breaks and the original words. Callers
            // measure or draw it as multi-line text.
            return sb.ToString();
        }

        /// <summary>
        /// Works the same way as the other WrapText and also reports the number of lines through
        /// the out parameter. With the example widths above it returns a count of 2. Callers can
        /// use that count to size the area the wrapped text needs.
        /// </summary>
        public string WrapText(string in_Text, float in_MaxLineWidth, out int in_WrappedLineCount)
        {
            // The count starts at 1 because even text that fits on one line, or an empty string,
            // occupies one line. Each inserted break adds one, including the leading break
            // produced when the first word is wider than the limit.
            in_WrappedLineCount = 1;
            string[] words = in_Text.Split(' ');

            StringBuilder sb = new StringBuilder();

            float lineWidth = 0f;

            float spaceWidth = NORTALOR.CONTENT.g_ContentLoader.GET.GameFont.MeasureString(" ").X;

            foreach (string word in words)
            {
                Vector2 size = NORTALOR.CONTENT.g_ContentLoader.GET.GameFont.MeasureString(word);

                if (lineWidth + size.X < in_MaxLineWidth)
                {
                    sb.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    // The count is raised only here, once per inserted "\n", so it always equals
                    // the number of breaks plus one.
                    in_WrappedLineCount++;
                    sb.Append("\n" + word + " ");
                    lineWidth = size.X + spaceWidth;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Favourites come from MainGame.GET rather than from the lists built in this class. The
        /// result is returned unchanged, with no filtering or sorting applied here.
        /// </summary>
        public List<Fact> ReturnAllFavorites()
        {
            return MainGame.GET.LoadFavorites();
        }


    }//end class
}//end namespace
