/*
 * Runs a memory game in which the player re-enters a character sequence one key at a time. Each
 * key tap navigates to a new MainPage whose query string carries the number of characters entered
 * so far (i) and the key pressed (click). OnNavigatedTo rebuilds the display from that count,
 * compares the key with Pie, plays a sound and, on a miss, colours the keys, stops input and shows
 * the final score. Progress lives only in the query string and each instance's iCount, so the back
 * stack gains one page per tap; OnBackKeyPress trims it. A page shown again restarts its audio
 * timer and recomputes its score.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace DigitsOfPi
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Entered-character count plus one for this instance. The starting page ends at 1, and a
        /// page built from i = n ends at n + 1 after OnNavigatedTo; the key handlers send it on as
        /// the next i.
        /// </summary>
        int iCount;
        /// <summary>
        /// Sequence that taps are checked against. The tap sent with i must match the character at
        /// index i - 1, and index 1 holds the "." that the dot key stands for.
        /// </summary>
        string Pie = "0.5772156649015328606065120900824024310421593359399235988057672348848677267776646709369470632917467495146314472498070824809605040144865428362241739976449235362535003337429373377376739427925952582470949160087352039481656708532331517766115286211995015079847937450857057400299213547861466940296043254215190587755352673313992540129674205137541395491116851028079842348775872050384310939973613725530608893312676001724795378367592713515772261027349291394079843010341777177808815495706610750101619166334015227893586796549725203621287922655595366962817638879272680132431010476505963703947394957638906572967929601009015125195950922243501409349871228247949747195646976318506676129063811051824197444867836380861749455169892792301877391072945781554316005002182844096053772434203285478367015177394398700302370339518328690001558193988042707411542227819716523011073565833967348717650491941812300040654693142999297779569303100503086303418569803231083691640025892970890985486825777364288253954925873629596133298574739302373438847070370284412920166417850248733379080562754998434590761643167103146710722370021810745044418664759134803669025532458625442225345181387912434573501361297782278288148945909863846006293169471887149587525492366493520473243641097268276160877595088095126208404544477992299157248292516251278427659657083214610298214617951957959095922704208989627971255363217948873764210660607065982561990102880756125199137511678217643619057058440783573501580056077457934213144988500786415171615194565706170432450750081687052307890937046143066848179164968425491504967243121837838753564894950868454102340601622508515583867234944187880440940770106883795111307872023426395226920971608856908382511378712836820491178925944784861991185293910293099059255266917274468920443869711147174571574573203935209122316085086827558890109451681181016874975470969366671210206304827165895049327314860874940207006742590918248759621373842311442653135029230317517225722162832488381124589574386239870375766285513033143929995401853134141586212788648076110030152119657800681177737635016818389733896639868957932991456388644310370608078174489957958324579418962026049841043922507860460362527726022919682995860988339013787171422691788381952984456079160519727973604759102510995779133515791772251502549293246325028747677948421584050759929040185576459901862692677643726605711768133655908815548107470000623363725288949554636971433012007913085552639595497823023144039149740494746825947320846185246058776694882879530104063491722921858008706770690427926743284446968514971825678095841654491851457533196406331199373821573450874988325560888873528019019155089688554682592454445277281730573010806061770113637731824629246600812771621018677446849595142817901451119489342288344825307531187018609761224623176749775564124619838564014841235871772495542248201615176579940806296834242890572594739269638633838743805471319676429268372490760875073785283702304686503490512034227217436689792848629729088926789777032624623912261888765300577862743606094443603928097708133836934235508583941126709218734414512187803276150509478055466300586845563152454605315113252818891079231491311032344302450933450003076558648742229717700331784539150566940159988492916091140029486902088485381697009551566347055445221764035862939828658131238701325358800625686626926997767737730683226900916085104515002261071802554659284938949277595897540761559933782648241979506418681437881718508854080367996314239540091964388750078900000627997942809886372992591977765040409922037940427616817837156686530669398309165243227059553041766736640116792959012930537449718308004275848635083808042466735093559832324116969214860649892763624432958854873789701489713343538448002890466650902845376896223983048814062730540879591189670574938544324786914808533770264067758081275458731117636478787430739206642011251352727499617545053085582356683068322917676677041035231535032510124656386156706449847132695969330167866138333333441657900605867497103646895174569597181553764078377650184278345991842015995431449047725552306147670165993416390660912054005322158902091340802782251533852899511665452245869185993671220132150144801424230986254604488672569343148870491593044640189164502022405495386291847586293077889350643771596606909604681243702305465703160679992587166675247219409777980186362625633582526279422393254860132693530701388937436923842878938512764740856548650281563067740442203064403756826309102917514572234441050369317711452170888907446416048688701083862311426128441425960956370400619200579335034155242624026206465693543061258526583452192121497771878069586608516334922104836737994592594340379560002192785418379417760203365594673078879838084816314678241492354649148876683368407492893865281863048589820354818624383848175997635849075180791480634943916284705482200754945348986133827235730922190030740096800337666844932505567654937530318112516410552492384077645149842395762012781552322944928854557853820248918942441857095919558208100071578384039627479985817880888865716830699436060735990421068511427913169699596792300828988156097538338059109360341252998656790389568795673455083362907823862638563490747319275278740166557531190111543470018186256971261120126852923129937161403906965112224816615082353643982396620532633322248505191593682690715004315589871802783353845448309107249498057880961717996337167036554180041464667538719586948483331543583330641935929487420951478832347748481418149776871694413640056645156936116524161555734141935424721373067468333849054426626038372788217552709930958141026136979500786465876771608630804460749802801576962675913897794772214337515470829345879123898433055067223474969984942486706721502569273529585065869588997486535562186958043997125168976654169862653862891977542187721939605817001104236414158780810386172101557551923711160049880682291618097732421958328974869227183979190467716542668138893379296036815457939611339621922245430151580631743708405608536416031384982969518566952612822123716939368130321296561939718710207098007948833910197535104307441823448833331796978277332091143324514305086573457500687391475470777577559918467118308583660159437193718449039061770232536567977596744475747511584195746700997345002454428406585024508585646392791246119879093693072019804029303603738838430742162821201635386466226097198958436799430572030149638050832232365825557724534237187737439818333306454662906993311125973721950274646899065457155440303917835419756434315739034883866750542742161831050060550464223545708427393549359051762717479299472398908632970101905610107742690926475235740304630159243442464900834188630859320685522507790910195858895314328799817570981916829315940453005632543314488517357302698256937253469964013440871580108145287865790408663637945071108505104241797691911292615132010316363498086606948624407800668400671696221463718114777268341846646364242734053003138077349611998146861768585463120816316479893796426373835661893831371098328956490521148813402974238886863154313297876579912545424333856347200268129048994955042698088213026726358153248067538790323057421040330149788786752377860705468861472100992632942510887801970284117922402591091466584809257857192786282147667074087863519714256292427867028407703241437569931883243331559002433304769111009247979118006286202213707800621725732904735994398883139279927969397063567628116694054128859081982023838277035483496879734048888293016736770941584654400954862465146101353913496855912040236361872150992980651905861682815302875042754525860533196343259577747881343723939499124380614375449859068607518563142725525564259396701498041425981823785257682943639596562438852065654807103884546394453770191784571874101186223227802525194362657438242256093567692582387749116073775945140144703190224153559112506138178297421264982641618724606313340891926702359795802365841631755679233566210123133584549459059006998420067226025116774384736482438571540714626594564239112717078030637141692638644010057131095896063264963755295676936468941051795200061645202188435340473018243930514881984593076296404445687762416528716207276731860632540801428874571198657307471701886603687970364770854852871670003622928528837468246605881411754047446061676354303739923756596593696708792316774468569310838210783048315919643002144125970228906320317410114936648095290301171633453191792293924242877283787234956992923213609223494722645824375509451533552011761289751733951371782933287158609438662701179184155458726489825139255594379519731786744876992532617942338129994127939860264424519600605436818664670986594436593015437629148697959769499653352721002002096791043948254724411334224487005463765684086676215337362746159120547008629057169825735370523976123123841256434941178949861582859702097109703919635216812258224756271951938272828520914718237534365525402074620306673047695247009441381456178282666319613967359367257264603388494642489472448978481596715306153846712236987128231978476931105716623637326207595971180401514389623170601958570982381392466613527913695637655904861676205129740998314965597860253410129454399867288300624408440186181511750687088764671609799292017769624963301575829259618849485872002292248060628812177873383145882551293953651088191865120044923154983947731473578688973142047310945381464822632102331079439597462852354129575191063558792300195618131294612030157576340159785681751749842377882447375398247457599686770740854557432942402678193848220354096210606072192499082510485400318496319986322156908909761405310716511312932685349852440286448293470591608586995981988903959955918110764134466588145254256588153545028884739975324327809021522569521844145298650835512983980226238264974881811581525034599749";
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Effect loaded by LoadSound for the current tap; each playback replaces it with a newly
        /// loaded effect.
        /// </summary>
        SoundEffect oneSound;
        /// <summary>
        /// Per-instance timer that pumps the XNA dispatcher; it is stopped in OnNavigatedFrom and
        /// restarted when the instance is shown again.
        /// </summary>
        DispatcherTimer timer;
        public MainPage()
        {
            // Playing an XNA SoundEffect from a Silverlight page needs FrameworkDispatcher.Update
            // to be pumped regularly, and this timer does it every 50 ms. Every page instance
            // starts its own timer, which runs only while the page is shown.
            timer = new DispatcherTimer();    //新增一個Timer物件
            timer.Interval = TimeSpan.FromMilliseconds(50);   // 刷新頻率
            timer.Tick += (sender, args) =>
            {
                // Any exception thrown by the pump is swallowed, so a failed update never escapes
                // the Tick handler.
                try { FrameworkDispatcher.Update(); }
                catch { }
            };
            timer.Start();
            InitializeComponent();
        }
        /// <summary>
        /// Loads a package-relative resource such as Resource/dot.wav into Sound. If the resource
        /// lookup yields null, reading file.Stream throws NullReferenceException, which is reported
        /// here and leaves Sound null. Other exception types reach the caller.
        /// </summary>
        private void LoadSound(string SoundFilePath, out SoundEffect Sound)
        {
            // Assigned first so the out parameter has a value on every path, including the caught
            // one.
            Sound = null;
            try
            {
                StreamResourceInfo file = Application.GetResourceStream(new Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(file.Stream);
                // The resource stream is closed once FromStream has read it.
                file.Stream.Close();
            }
            catch (System.NullReferenceException)
            {
                MessageBox.Show("Couldn't load sound " + SoundFilePath);
            }
        }
        
        /// <summary>
        /// Every key tap pushes the current page onto the back stack. RemoveBackEntry drops the
        /// most recent entry, so the loop leaves only the oldest one. The event is not cancelled,
        /// so the back navigation that follows returns to that oldest page rather than to the
        /// previous tap.
        /// </summary>
        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            // Count() is evaluated again on each pass; with one entry or none the loop does
            // nothing.
            while (this.NavigationService.BackStack.Count() > 1)
            {
                this.NavigationService.RemoveBackEntry();
            }
        }
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Pairs with the timer.Start for a page shown again, so pages waiting in the back
            // stack stop pumping.
            timer.Stop();
        }
        /// <summary>
        /// Empty text marks an instance that has not been filled yet. It reads i and click, shows
        /// the entered characters, sets a score and plays a sound. Non-empty text means an existing
        /// instance is shown again, so only the timer and score are restored. Both paths then run
        /// the miss check on click.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Score to display. Each branch computes it differently, and the miss check overwrites
            // it.
            int countpiece;
            // Holds the i value first, then the tapped key.
            string click;
            if (textBlockPi.Text == "")
            {
                if (NavigationContext.QueryString.TryGetValue("i", out click))
                {
                    // i is parsed straight into iCount; a non-integer leaves iCount at 0.
                    if (int.TryParse(click, out iCount) == true)
                    {
                        // The key as sent by the button handlers: a single digit or "dot".
                        NavigationContext.QueryString.TryGetValue("click", out click);

                        // Shows the first iCount characters of Pie, but at most the last 42 of
                        // them; with iCount 50 the loop starts at index 8. The last character
                        // shown is the one this tap is checked against, and a miss cuts it off
                        // again.
                        for (int i = iCount > 42 ? iCount - 42 : 0; i < iCount; i++)
                        {
                            textBlockPi.Text += Pie.ElementAt(i);
                        }
                        // Provisional score: the shown characters, the current tap included, minus
                        // the "." once it is among them. For example, iCount 4 shows four
                        // characters and scores 3, while iCount 1 scores 1.
                        countpiece = iCount;
                        if (iCount >= 2)
                        {
                            // From i = 2 on, the "." has been passed, so the next key can no
                            // longer be the dot key.
                            buttondot.Visibility = Visibility.Collapsed;
                            countpiece -= 1;
                        }
                        textBlockScore.Text = countpiece.ToString();

                        // After this increment, iCount - 2 is the index of the tapped position,
                        // which the comparisons below use; for example, i = 1 gives iCount 2 and
                        // checks index 0.
                        iCount++;
                        // Only a digit can match here, because the dot key sends a click starting
                        // with "d"; a correct "." falls through to the next branch. The file is
                        // named after the key, so click 5 loads Resource/5.wav.
                        if (Pie.ElementAt(iCount - 2) == click.ElementAt(0))
                        {
                            {
                                try
                                {
                                    LoadSound("Resource/" + click + ".wav",out oneSound);
                                    // Pumps the dispatcher once before Play instead of waiting for
                                    // the timer's first tick.
                                    FrameworkDispatcher.Update();
                                    // If LoadSound failed, oneSound is null and Play throws, so a
                                    // missing file shows LoadSound's message and then this one.
                                    oneSound.Play();
                                }
                                catch (System.NullReferenceException)
                                {
                                    MessageBox.Show("Can't play, Sound is null.");
                                }
                            }
                        }
                        else if (click == "dot")
                        {
                            {
                                try
                                {
                                    // The dot key plays its own sound wherever it is tapped.
                                    // Whether it was right is settled by the miss check below,
                                    // which accepts it only when iCount is 3.
                                    LoadSound("Resource/dot.wav",out oneSound);
                                    FrameworkDispatcher.Update();
                                    oneSound.Play();
                                }
                                catch (System.NullReferenceException)
                                {
                                    MessageBox.Show("Can't play, Sound " + click + " is null.");
                                }
                            }
                        }
                        else
                        {
                            {
                                try
                                {
                                    // Any other mismatch is a miss; the keys, score and text are
                                    // updated by the miss check after this block.
                                    LoadSound("Resource/gameover.wav",out oneSound);
                                    FrameworkDispatcher.Update();
                                    oneSound.Play();
                                }
                                catch (System.NullReferenceException)
                                {
                                    MessageBox.Show("Can't play, Sound " + click + " is null.");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when i is not an integer; the failed parse has set iCount to 0.
                        textBlockScore.Text = "?????";
                    }
                }
                else
                {
                    // Starting page, reached without i. iCount goes from 0 to 1, so the first key
                    // sends i=1 and the next page shows and checks index 0.
                    textBlockPi.Text = "Please enter the Euler–Mascheroni constant.";
                    iCount++;
                }

            }
            else
            {
                // OnNavigatedFrom stopped the timer when the page was left.
                timer.Start();
                // Score for an instance shown again. Its iCount was already incremented, so the
                // formula is shifted by one from the fresh-page one. For example, iCount 5 gives
                // 3, the same score that page showed when built from i = 4; iCount 2 gives 1, and
                // the starting page's 1 gives 0.
                countpiece = iCount;
                if (iCount >= 3)
                {
                    // The dot key stays visible only at iCount 2, where the "." is the next
                    // expected character.
                    buttondot.Visibility = Visibility.Collapsed;
                    countpiece -= 2;
                }
                else if (iCount == 2)
                {
                    countpiece = 1;
                }
                else if (iCount == 1)
                {
                    countpiece = 0;
                }
                textBlockScore.Text = countpiece.ToString();

            }

            // Runs for new and revisited instances alike. A tapped key that differs from the
            // character at index iCount - 2 ends the game, unless it is the dot key at index 1.
            if (NavigationContext.QueryString.TryGetValue("click", out click))
            {
                if (Pie.ElementAt(iCount - 2) != click.ElementAt(0))
                {
                    // Index 1 is the "." position and click starts with "d", so this early return
                    // is the only path by which the dot key counts as right.
                    if ((iCount == 3) && (click == "dot"))
                        return;
                    // Each digit key ends in one of three states. The tapped key turns red and the
                    // expected key turns green; both stop taking taps through IsHitTestVisible
                    // without entering the disabled state. Every other key is disabled. A
                    // misplaced dot key matches no digit, so only the expected key is marked.
                    if (click.ElementAt(0).ToString() == "1")
                    {
                        button1.Background = new SolidColorBrush(Colors.Red);
                        button1.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "1")
                        {
                            button1.Background = new SolidColorBrush(Colors.Green);
                            button1.IsHitTestVisible = false;
                        }
                        else
                        {
                            // A key that is neither tapped nor expected is disabled outright.
                            button1.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "2")
                    {
                        button2.Background = new SolidColorBrush(Colors.Red);
                        button2.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "2")
                        {
                            button2.Background = new SolidColorBrush(Colors.Green);
                            button2.IsHitTestVisible = false;
                        }
                        else
                        {
                            button2.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "3")
                    {
                        button3.Background = new SolidColorBrush(Colors.Red);
                        button3.IsHitTestVisible = false;
                    }
                    else
                    {
                        // When the expected character is the ".", no digit key turns green; the
                        // dot key was already hidden on this page.
                        if (Pie.ElementAt(iCount - 2).ToString() == "3")
                        {
                            button3.Background = new SolidColorBrush(Colors.Green);
                            button3.IsHitTestVisible = false;
                        }
                        else
                        {
                            button3.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "4")
                    {
                        button4.Background = new SolidColorBrush(Colors.Red);
                        button4.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "4")
                        {
                            button4.Background = new SolidColorBrush(Colors.Green);
                            button4.IsHitTestVisible = false;
                        }
                        else
                        {
                            button4.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "5")
                    {
                        button5.Background = new SolidColorBrush(Colors.Red);
                        button5.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "5")
                        {
                            button5.Background = new SolidColorBrush(Colors.Green);
                            button5.IsHitTestVisible = false;
                        }
                        else
                        {
                            button5.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "6")
                    {
                        button6.Background = new SolidColorBrush(Colors.Red);
                        button6.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "6")
                        {
                            button6.Background = new SolidColorBrush(Colors.Green);
                            button6.IsHitTestVisible = false;
                        }
                        else
                        {
                            button6.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "7")
                    {
                        button7.Background = new SolidColorBrush(Colors.Red);
                        button7.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "7")
                        {
                            button7.Background = new SolidColorBrush(Colors.Green);
                            button7.IsHitTestVisible = false;
                        }
                        else
                        {
                            button7.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "8")
                    {
                        button8.Background = new SolidColorBrush(Colors.Red);
                        button8.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "8")
                        {
                            button8.Background = new SolidColorBrush(Colors.Green);
                            button8.IsHitTestVisible = false;
                        }
                        else
                        {
                            button8.IsEnabled = false;
                        }
                    }
                    if (click.ElementAt(0).ToString() == "9")
                    {
                        button9.Background = new SolidColorBrush(Colors.Red);
                        button9.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "9")
                        {
                            button9.Background = new SolidColorBrush(Colors.Green);
                            button9.IsHitTestVisible = false;
                        }
                        else
                        {
                            button9.IsEnabled = false;
                        }
                    }
                    // After this last check, at most one key is red, and exactly one is green
                    // unless the expected character is the ".".
                    if (click.ElementAt(0).ToString() == "0")
                    {
                        button0.Background = new SolidColorBrush(Colors.Red);
                        button0.IsHitTestVisible = false;
                    }
                    else
                    {
                        if (Pie.ElementAt(iCount - 2).ToString() == "0")
                        {
                            button0.Background = new SolidColorBrush(Colors.Green);
                            button0.IsHitTestVisible = false;
                        }
                        else
                        {
                            button0.IsEnabled = false;
                        }
                    }

                    // Final score: iCount - 2 undoes the increment and drops the missed position,
                    // and the extra 1 removes the "." once it is among the right entries (iCount - 2
                    // >= 2). Example: entering "0.57" and then a wrong tap (i=5, iCount 6) gives 3;
                    // a miss on the first key gives 0, and a miss where the "." belongs gives 1.
                    countpiece = iCount - 2;
                    if (iCount >= 4)
                    {
                        countpiece -= 1;
                    }
                    textBlockScore.Text = countpiece.ToString();

                    // With the dot key disabled too, no key on the page can start another
                    // navigation; only Back still leaves it.
                    buttondot.IsEnabled = false;

                    // The text turns red and loses its last character, the expected one the fill
                    // loop showed, so it ends at the last correct entry. For example, with i = 5
                    // the five shown characters become four.
                    textBlockPi.Foreground = new SolidColorBrush(Colors.Red);
                    textBlockPi.Text = Left(textBlockPi.Text, textBlockPi.Text.Length - 1);
                }
            }

        }
        /// <summary>
        /// Returns the first length characters of text. A negative or zero length, or an empty
        /// text, gives "", and a length at or past the end gives the whole text; for example,
        /// Left("abcd", 3) is "abc". text must not be null, since its Length is read.
        /// </summary>
        public static string Left(string text, int length)
        {
            if (length < 0)
                return "";
            if (length == 0 || text.Length == 0)
                return "";
            if (text.Length <= length)
                return text;
            return text.Substring(0, length);
        }
        /// <summary>
        /// Each key opens a new MainPage carrying this page's iCount as i and the key as click; all
        /// checking happens in that page's OnNavigatedTo. From the starting page, the first tap
        /// sends i=1.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=1", UriKind.Relative));
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=2", UriKind.Relative));
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=3", UriKind.Relative));
        }
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=4", UriKind.Relative));
        }
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as the other digit keys; only the click value differs.
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=5", UriKind.Relative));
        }
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=6", UriKind.Relative));
        }
        private void button7_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=7", UriKind.Relative));
        }
        private void button8_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=8", UriKind.Relative));
        }
        private void button9_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=9", UriKind.Relative));
        }
        private void button0_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=0", UriKind.Relative));
        }
        /// <summary>
        /// The dot key sends "dot" rather than ".", which is why the checks above handle it through
        /// the click == "dot" and iCount 3 cases.
        /// </summary>
        private void buttondot_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml?i=" + iCount + "&click=dot", UriKind.Relative));
        }

    }
}
