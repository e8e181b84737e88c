/*
 * Ends a run when the player enters this trigger. It raises Main's finish, stop and record flags,
 * copies Timer.timerCount into Main.ScoreTime and shows FinishTable. It then picks a prize from
 * the ladder for the current Main.Trassa and Main.Us. Each of the 21 ladders maps ScoreTime to one
 * of five descending amounts, so a lower ScoreTime earns more; the amount is stored in Main.priz
 * and added to Main.Money. Update then writes Main.priz into FinishText every frame, in Russian or
 * English depending on Main.Language.
 */
using UnityEngine;
using UnityEngine.UI;

public class Finish : MonoBehaviour
{
    public GameObject FinishTable;
    public GameObject _cashedCameraSpeed;
    public Text FinishText;
    /// <summary>
    /// Prize amounts named by digits: the first is the Main.Trassa case, the second the Main.Us
    /// case, and the third the tier, from 1 (lowest ScoreTime) to 5 (highest); only the switch in
    /// OnTriggerEnter2D reads them.
    /// </summary>
    private int priz111 = 3000;
    private int priz112 = 2000;
    private int priz113 = 1500;
    private int priz114 = 1000;
    private int priz115 = 500;
    private int priz121 = 6000;
    private int priz122 = 4000;
    private int priz123 = 3000;
    private int priz124 = 1500;
    private int priz125 = 500;
    private int priz131 = 10000;
    private int priz132 = 8000;
    private int priz133 = 5000;
    private int priz134 = 2000;
    private int priz135 = 500;
    private int priz211 = 5000;
    private int priz212 = 4000;
    private int priz213 = 3000;
    private int priz214 = 2000;
    private int priz215 = 1000;
    private int priz221 = 10000;
    private int priz222 = 8000;
    private int priz223 = 5000;
    private int priz224 = 3000;
    private int priz225 = 1000;
    private int priz231 = 15000;
    private int priz232 = 12000;
    private int priz233 = 8000;
    private int priz234 = 4000;
    private int priz235 = 1000;
    private int priz311 = 6000;
    private int priz312 = 5000;
    private int priz313 = 4000;
    private int priz314 = 3000;
    private int priz315 = 1000;
    private int priz321 = 12000;
    private int priz322 = 9000;
    private int priz323 = 7000;
    private int priz324 = 4000;
    private int priz325 = 1000;
    private int priz331 = 18000;
    private int priz332 = 14000;
    private int priz333 = 10000;
    private int priz334 = 5000;
    private int priz335 = 1000;
    private int priz411 = 7000;
    private int priz412 = 6000;
    private int priz413 = 5000;
    private int priz414 = 4000;
    private int priz415 = 2000;
    private int priz421 = 14000;
    private int priz422 = 11000;
    private int priz423 = 9000;
    private int priz424 = 5000;
    private int priz425 = 2000;
    private int priz431 = 21000;
    private int priz432 = 17000;
    private int priz433 = 12000;
    private int priz434 = 6000;
    private int priz435 = 2000;
    private int priz511 = 7000;
    private int priz512 = 6000;
    private int priz513 = 5000;
    private int priz514 = 4000;
    private int priz515 = 2000;
    private int priz521 = 14000;
    private int priz522 = 11000;
    private int priz523 = 9000;
    private int priz524 = 5000;
    private int priz525 = 2000;
    private int priz531 = 21000;
    private int priz532 = 17000;
    private int priz533 = 12000;
    private int priz534 = 6000;
    private int priz535 = 2000;
    private int priz611 = 7000;
    private int priz612 = 6000;
    private int priz613 = 5000;
    private int priz614 = 4000;
    private int priz615 = 2000;
    private int priz621 = 14000;
    private int priz622 = 11000;
    private int priz623 = 9000;
    private int priz624 = 5000;
    private int priz625 = 2000;
    private int priz631 = 21000;
    private int priz632 = 17000;
    private int priz633 = 12000;
    private int priz634 = 6000;
    private int priz635 = 2000;
    private int priz711 = 8000;
    private int priz712 = 7000;
    private int priz713 = 6000;
    private int priz714 = 5000;
    private int priz715 = 3000;
    private int priz721 = 15000;
    private int priz722 = 12000;
    private int priz723 = 9000;
    private int priz724 = 4000;
    private int priz725 = 3000;
    private int priz731 = 23000;
    private int priz732 = 19000;
    private int priz733 = 14000;
    private int priz734 = 7000;
    private int priz735 = 3000;

    void Awake()
    {
        _cashedCameraSpeed = GameObject.FindGameObjectWithTag("MainCamera");

    }
    /// <summary>
    /// Runs for any collider that enters, but only one tagged "player" goes on; each such entry
    /// repeats the whole sequence, including another addition to Main.Money.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("player"))
        {
            // The three flags on Main are raised as soon as the player enters, before the prize
            // switch runs.
            Main.finish = true;
            Main.stop = true;
            Main.zapisrecorda = true;
            // ScoreTime is copied before the switch reads it, and it already includes every 15
            // that ChekPoint added during the run.
            Main.ScoreTime = Timer.timerCount;
            
            FinishTable.SetActive(true);
            // The outer switch picks the group by Main.Trassa and the inner one by Main.Us; a
            // value outside 1–7 or 1–3 matches no case, so Main.priz keeps its previous value and
            // that value is still added to Main.Money.
            switch (Main.Trassa)
            {

                // Main.Trassa 1 pays the smallest amounts of the seven groups, with a floor of 500
                // in each of its ladders.
                case 1:
                    {
                        switch (Main.Us)
                {
                    // ScoreTime up to 129 pays 3000, up to 135 pays 2000, up to 140 pays 1500,
                    // below 151 pays 1000, otherwise 500; e.g. 136 fails the first two tests and
                    // gets 1500.
                    case 1:
                        {
                           if (Main.ScoreTime <= 129)
                            {
                                Main.priz = priz111;
                            }
                            else if (Main.ScoreTime <= 135)
                            {
                                Main.priz = priz112;
                            }
                            else if (Main.ScoreTime <= 140)
                            {
                                Main.priz = priz113;
                            }
                            else if (Main.ScoreTime < 151)
                            {
                                Main.priz = priz114;
                            }
                            else if (Main.ScoreTime >= 151)
                            {
                                Main.priz = priz115;
                            }
                        }
                        break;
                    
                    // Up to 82 pays 6000, up to 88 pays 4000, up to 93 pays 3000, below 104 pays
                    // 1500, otherwise 500; exactly 104 falls to the last branch and gets 500.
                    case 2:
                        {
                            if (Main.ScoreTime <= 82)
                            {
                                Main.priz = priz121;
                            }
                            else if (Main.ScoreTime <= 88)
                            {
                                Main.priz = priz122;
                            }
                            else if (Main.ScoreTime <= 93)
                            {
                                Main.priz = priz123;
                            }
                            else if (Main.ScoreTime < 104)
                            {
                                Main.priz = priz124;
                            }
                            else if (Main.ScoreTime >= 104)
                            {
                                Main.priz = priz125;
                            }
                        }

                        break;
                    // Up to 66 pays 10000, up to 73 pays 8000, up to 79 pays 5000, below 90 pays
                    // 2000, otherwise 500; e.g. 80 gets 2000.
                    case 3:
                         {
                             if (Main.ScoreTime <= 66)
                            {
                                Main.priz = priz131;
                            }
                            else if (Main.ScoreTime <= 73)
                            {
                                Main.priz = priz132;
                            }
                            else if (Main.ScoreTime <= 79)
                            {
                                Main.priz = priz133;
                            }
                            else if (Main.ScoreTime < 90)
                            {
                                Main.priz = priz134;
                            }
                            else if (Main.ScoreTime >= 90)
                            {
                                Main.priz = priz135;
                            }
                         }
                         break;
                }
                    }
                    break;
                case 2:
                         {
                            switch (Main.Us)
                {
                    // Main.Trassa 2, Main.Us 1: up to 140 pays 5000, up to 157 pays 4000, up to
                    // 163 pays 3000, below 174 pays 2000, otherwise 1000; e.g. 150 gets 4000.
                    case 1:
                        {
                           if (Main.ScoreTime <= 140)
                            {
                                Main.priz = priz211;
                            }
                            else if (Main.ScoreTime <= 157)
                            {
                                Main.priz = priz212;
                            }
                            else if (Main.ScoreTime <= 163)
                            {
                                Main.priz = priz213;
                            }
                            else if (Main.ScoreTime < 174)
                            {
                                Main.priz = priz214;
                            }
                            else if (Main.ScoreTime >= 174)
                            {
                                Main.priz = priz215;
                            }
                        }
                        break;
                    
                    // Here the third test is strict: up to 95 pays 10000, up to 102 pays 8000,
                    // below 108 pays 5000, below 119 pays 3000, otherwise 1000; so exactly 108
                    // gets 3000, not 5000.
                    case 2:
                        {
                            if (Main.ScoreTime <= 95)
                            {
                                Main.priz = priz221;
                            }
                            else if (Main.ScoreTime <= 102)
                            {
                                Main.priz = priz222;
                            }
                            else if (Main.ScoreTime < 108)
                            {
                                Main.priz = priz223;
                            }
                            else if (Main.ScoreTime < 119)
                            {
                                Main.priz = priz224;
                            }
                            else if (Main.ScoreTime >= 119)
                            {
                                Main.priz = priz225;
                            }
                        }

                        break;
                    // Up to 67 pays 15000, up to 74 pays 12000, up to 80 pays 8000, below 91 pays
                    // 4000, otherwise 1000; e.g. 74 still gets 12000 because that test is
                    // inclusive.
                    case 3:
                         {
                             if (Main.ScoreTime <= 67)
                            {
                                Main.priz = priz231;
                            }
                            else if (Main.ScoreTime <= 74)
                            {
                                Main.priz = priz232;
                            }
                            else if (Main.ScoreTime <= 80)
                            {
                                Main.priz = priz233;
                            }
                            else if (Main.ScoreTime < 91)
                            {
                                Main.priz = priz234;
                            }
                            else if (Main.ScoreTime >= 91)
                            {
                                Main.priz = priz235;
                            }
                         }
                         break;
                }
                         } break;
                case 3:
                        {
                            switch (Main.Us)
                {
                    // Main.Trassa 3, Main.Us 1: up to 175 pays 6000, up to 182 pays 5000, up to
                    // 188 pays 4000, below 199 pays 3000, otherwise 1000; e.g. 199 gets 1000.
                    case 1:
                        {
                           if (Main.ScoreTime <= 175)
                            {
                                Main.priz = priz311;
                            }
                            else if (Main.ScoreTime <= 182)
                            {
                                Main.priz = priz312;
                            }
                            else if (Main.ScoreTime <= 188)
                            {
                                Main.priz = priz313;
                            }
                            else if (Main.ScoreTime < 199)
                            {
                                Main.priz = priz314;
                            }
                            else if (Main.ScoreTime >= 199)
                            {
                                Main.priz = priz315;
                            }
                        }
                        break;
                    
                    // Every test here is strict: below 110 pays 12000, below 117 pays 9000, below
                    // 123 pays 7000, below 134 pays 4000, otherwise 1000; so exactly 110 drops to
                    // 9000.
                    case 2:
                        {
                            if (Main.ScoreTime < 110)
                            {
                                Main.priz = priz321;
                            }
                            else if (Main.ScoreTime < 117)
                            {
                                Main.priz = priz322;
                            }
                            else if (Main.ScoreTime < 123)
                            {
                                Main.priz = priz323;
                            }
                            else if (Main.ScoreTime < 134)
                            {
                                Main.priz = priz324;
                            }
                            else if (Main.ScoreTime >= 134)
                            {
                                Main.priz = priz325;
                            }
                        }

                        break;
                    // Also all strict: below 65 pays 18000, below 72 pays 14000, below 78 pays
                    // 10000, below 90 pays 5000, otherwise 1000; e.g. 72 gets 10000.
                    case 3:
                        {
                            if (Main.ScoreTime < 65)
                            {
                                Main.priz = priz331;
                            }
                            else if (Main.ScoreTime < 72)
                            {
                                Main.priz = priz332;
                            }
                            else if (Main.ScoreTime < 78)
                            {
                                Main.priz = priz333;
                            }
                            else if (Main.ScoreTime < 90)
                            {
                                Main.priz = priz334;
                            }
                            else if (Main.ScoreTime >= 90)
                            {
                                Main.priz = priz335;
                            }
                         }
                         break;
                }
                        }
                         break;
                case 4:
                        {
                            switch (Main.Us)
                {
                    // Main.Trassa 4, Main.Us 1: up to 134 pays 7000, up to 141 pays 6000, up to
                    // 147 pays 5000, below 158 pays 4000, otherwise 2000; e.g. 142 gets 5000.
                    case 1:
                        {
                           if (Main.ScoreTime <= 134)
                            {
                                Main.priz = priz411;
                            }
                            else if (Main.ScoreTime <= 141)
                            {
                                Main.priz = priz412;
                            }
                            else if (Main.ScoreTime <= 147)
                            {
                                Main.priz = priz413;
                            }
                            else if (Main.ScoreTime < 158)
                            {
                                Main.priz = priz414;
                            }
                            else if (Main.ScoreTime >= 158)
                            {
                                Main.priz = priz415;
                            }
                        }
                        break;
                    
                    // Up to 105 pays 14000, up to 112 pays 11000, up to 118 pays 9000, below 129
                    // pays 5000, otherwise 2000; e.g. 128 gets 5000 while 129 gets 2000.
                    case 2:
                        {
                            if (Main.ScoreTime <= 105)
                            {
                                Main.priz = priz421;
                            }
                            else if (Main.ScoreTime <= 112)
                            {
                                Main.priz = priz422;
                            }
                            else if (Main.ScoreTime <= 118)
                            {
                                Main.priz = priz423;
                            }
                            else if (Main.ScoreTime < 129)
                            {
                                Main.priz = priz424;
                            }
                            else if (Main.ScoreTime >= 129)
                            {
                                Main.priz = priz425;
                            }
                        }

                        break;
                    // Up to 75 pays 21000, up to 82 pays 17000, up to 88 pays 12000, below 99 pays
                    // 6000, otherwise 2000; e.g. 83 gets 12000.
                    case 3:
                         {
                             if (Main.ScoreTime <= 75)
                            {
                                Main.priz = priz431;
                            }
                            else if (Main.ScoreTime <= 82)
                            {
                                Main.priz = priz432;
                            }
                            else if (Main.ScoreTime <= 88)
                            {
                                Main.priz = priz433;
                            }
                            else if (Main.ScoreTime < 99)
                            {
                                Main.priz = priz434;
                            }
                            else if (Main.ScoreTime >= 99)
                            {
                                Main.priz = priz435;
                            }
                         }
                         break;
                }
                        }
                         break;
                case 5:
                        {
                            switch (Main.Us)
                {
                    // Main.Trassa 5, Main.Us 1: up to 120 pays 7000, up to 127 pays 6000, up to
                    // 133 pays 5000, below 144 pays 4000, otherwise 2000; e.g. 121 gets 6000.
                    case 1:
                        {
                           if (Main.ScoreTime <= 120)
                            {
                                Main.priz = priz511;
                            }
                            else if (Main.ScoreTime <= 127)
                            {
                                Main.priz = priz512;
                            }
                            else if (Main.ScoreTime <= 133)
                            {
                                Main.priz = priz513;
                            }
                            else if (Main.ScoreTime < 144)
                            {
                                Main.priz = priz514;
                            }
                            else if (Main.ScoreTime >= 144)
                            {
                                Main.priz = priz515;
                            }
                        }
                        break;
                    
                    // Up to 95 pays 14000, up to 102 pays 11000, up to 108 pays 9000, below 119
                    // pays 5000, otherwise 2000; unlike the strict test under Main.Trassa 2,
                    // exactly 108 still gets 9000 here.
                    case 2:
                        {
                            if (Main.ScoreTime <= 95)
                            {
                                Main.priz = priz521;
                            }
                            else if (Main.ScoreTime <= 102)
                            {
                                Main.priz = priz522;
                            }
                            else if (Main.ScoreTime <= 108)
                            {
                                Main.priz = priz523;
                            }
                            else if (Main.ScoreTime < 119)
                            {
                                Main.priz = priz524;
                            }
                            else if (Main.ScoreTime >= 119)
                            {
                                Main.priz = priz525;
                            }
                        }

                        break;
                    // Up to 70 pays 21000, up to 77 pays 17000, up to 83 pays 12000, below 94 pays
                    // 6000, otherwise 2000; e.g. 90 gets 6000.
                    case 3:
                         {
                             if (Main.ScoreTime <= 70)
                            {
                                Main.priz = priz531;
                            }
                            else if (Main.ScoreTime <= 77)
                            {
                                Main.priz = priz532;
                            }
                            else if (Main.ScoreTime <= 83)
                            {
                                Main.priz = priz533;
                            }
                            else if (Main.ScoreTime < 94)
                            {
                                Main.priz = priz534;
                            }
                            else if (Main.ScoreTime >= 94)
                            {
                                Main.priz = priz535;
                            }
                         }
                         break;
                }
                        }
                         break;
                case 6:
                        {
                            switch (Main.Us)
                {
                    // Main.Trassa 6, Main.Us 1: up to 107 pays 7000, up to 114 pays 6000, up to
                    // 120 pays 5000, below 131 pays 4000, otherwise 2000; e.g. 115 gets 5000.
                    case 1:
                        {
                           if (Main.ScoreTime <= 107)
                            {
                                Main.priz = priz611;
                            }
                            else if (Main.ScoreTime <= 114)
                            {
                                Main.priz = priz612;
                            }
                            else if (Main.ScoreTime <= 120)
                            {
                                Main.priz = priz613;
                            }
                            else if (Main.ScoreTime < 131)
                            {
                                Main.priz = priz614;
                            }
                            else if (Main.ScoreTime >= 131)
                            {
                                Main.priz = priz615;
                            }
                        }
                        break;
                    
                    // Up to 93 pays 14000, up to 100 pays 11000, up to 106 pays 9000, below 117
                    // pays 5000, otherwise 2000; e.g. 100 gets 11000.
                    case 2:
                        {
                            if (Main.ScoreTime <= 93)
                            {
                                Main.priz = priz621;
                            }
                            else if (Main.ScoreTime <= 100)
                            {
                                Main.priz = priz622;
                            }
                            else if (Main.ScoreTime <= 106)
                            {
                                Main.priz = priz623;
                            }
                            else if (Main.ScoreTime < 117)
                            {
                                Main.priz = priz624;
                            }
                            else if (Main.ScoreTime >= 117)
                            {
                                Main.priz = priz625;
                            }
                        }

                        break;
                    // Up to 82 pays 21000, up to 89 pays 17000, up to 95 pays 12000, below 106
                    // pays 6000, otherwise 2000; e.g. 106 gets 2000.
                    case 3:
                         {
                             if (Main.ScoreTime <= 82)
                            {
                                Main.priz = priz631;
                            }
                            else if (Main.ScoreTime <= 89)
                            {
                                Main.priz = priz632;
                            }
                            else if (Main.ScoreTime <= 95)
                            {
                                Main.priz = priz633;
                            }
                            else if (Main.ScoreTime < 106)
                            {
                                Main.priz = priz634;
                            }
                            else if (Main.ScoreTime >= 106)
                            {
                                Main.priz = priz635;
                            }
                         }
                         break;
                }
                        }
                         break;
                case 7:
                        {
                            switch (Main.Us)
                {
                    // Main.Trassa 7, Main.Us 1, with gaps of five and a floor of 3000: up to 170
                    // pays 8000, up to 175 pays 7000, up to 180 pays 6000, below 190 pays 5000,
                    // otherwise 3000; e.g. 176 gets 6000.
                    case 1:
                        {
                            if (Main.ScoreTime <= 170)
                            {
                                Main.priz = priz711;
                            }
                            else if (Main.ScoreTime <= 175)
                            {
                                Main.priz = priz712;
                            }
                            else if (Main.ScoreTime <= 180)
                            {
                                Main.priz = priz713;
                            }
                            else if (Main.ScoreTime < 190)
                            {
                                Main.priz = priz714;
                            }
                            else if (Main.ScoreTime >= 190)
                            {
                                Main.priz = priz715;
                            }
                        }
                        break;
                    
                    // Up to 137 pays 15000, up to 143 pays 12000, up to 148 pays 9000, below 159
                    // pays 4000, otherwise 3000; e.g. 150 gets 4000.
                    case 2:
                        {
                            if (Main.ScoreTime <= 137)
                            {
                                Main.priz = priz721;
                            }
                            else if (Main.ScoreTime <= 143)
                            {
                                Main.priz = priz722;
                            }
                            else if (Main.ScoreTime <= 148)
                            {
                                Main.priz = priz723;
                            }
                            else if (Main.ScoreTime < 159)
                            {
                                Main.priz = priz724;
                            }
                            else if (Main.ScoreTime >= 159)
                            {
                                Main.priz = priz725;
                            }
                        }

                        break;
                    // Up to 110 pays 23000, up to 115 pays 19000, up to 120 pays 14000, below 131
                    // pays 7000, otherwise 3000; e.g. 116 gets 14000.
                    case 3:
                         {
                             if (Main.ScoreTime <= 110)
                            {
                                Main.priz = priz731;
                            }
                            else if (Main.ScoreTime <= 115)
                            {
                                Main.priz = priz732;
                            }
                            else if (Main.ScoreTime <= 120)
                            {
                                Main.priz = priz733;
                            }
                            else if (Main.ScoreTime < 131)
                            {
                                Main.priz = priz734;
                            }
                            else if (Main.ScoreTime >= 131)
                            {
                                Main.priz = priz735;
                            }
                         }
                         break;
                }
                        }
                         break;
                }
            // The addition comes after the switch, so the prize just chosen is credited once for
            // each player entry into this trigger.
            Main.Money += Main.priz;
        }
            
        
    }
    /// <summary>
    /// FinishText is rebuilt every frame from Main.priz, so before any finish it shows whatever
    /// value Main.priz holds at that moment.
    /// </summary>
    void Update()
    {
        // Only the exact string "rus" selects the Russian message; any other value, null included,
        // gets the English one.
        if (Main.Language == "rus")
        {
         FinishText.text = "Вы выиграли приз " + Main.priz.ToString() + " монет";   
        }
        else
        {
         FinishText.text = "You won a prize of " + Main.priz.ToString() + " coins.";
        }

    }
}
