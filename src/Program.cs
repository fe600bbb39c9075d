/*
 * Runs a short text adventure in the console. Start asks for a name and a class and fills the
 * shared currentPlayer, and Main then shows a title screen and branches on the chosen class. Only
 * the Engineer class has a story: Engineer either carries on to its own ending or, when the
 * contract is declined, hands off to Engineer2. Each story step reads a line, lowercases it and
 * loops until a listed number is entered, and several prompts open the Stats screen, which shows
 * currentPlayer's fields and an inventory that depends on class and progress. Both Engineer routes
 * end by calling ending, after which control returns to Main and the program exits.
 */
using System;
using System.Threading;

class Program
{
    public static void Main(string[] args)
    {
        // Start must run first, because it sets currentPlayer's name, class and starting stats,
        // and the class check below reads them.
        Start();

        Console.Clear();

        Console.WriteLine("-= This is the beginning of a demo =-");
        Console.WriteLine("Release 0.1.");
        Console.WriteLine();
        Console.WriteLine("A small game by Quillwright.");
        Console.WriteLine("Thank you for playing!");
        Console.WriteLine("...Press [Enter]");
        // ReadKey accepts any key, not only Enter.
        Console.ReadKey();

        // Only Engineer leads into a story. The other three classes show a placeholder message and
        // wait for a key, and then Main returns and the program ends without the ending screen.
        if(currentPlayer.currentClass == Player.PlayerClass.Engineer) Engineer();
        else if(currentPlayer.currentClass == Player.PlayerClass.Porter)
        {
            Console.WriteLine("Theres nothing here yet, unfortunately. Try 'Engineer'!");
            Console.ReadKey();
        }
        else if (currentPlayer.currentClass == Player.PlayerClass.Minion)
        {
            Console.WriteLine("Theres nothing here yet, unfortunately. Try 'Engineer'!");
            Console.ReadKey();
        }
        else if (currentPlayer.currentClass == Player.PlayerClass.Mercenary)
        {
            Console.WriteLine("Theres nothing here yet, unfortunately. Try 'Engineer'!");
            Console.ReadKey();
        }
    }

    public static void Start()
    {
        Console.Clear();
        Print("State your full name.");
        Print("Remember to use proper capitalization!");
        currentPlayer.name = Console.ReadLine();
        Console.WriteLine();

        // An empty line restarts Start recursively. The return after that call stops this outer
        // call from asking for a class a second time once the inner call has finished. Each empty
        // entry adds one stack frame.
        if(currentPlayer.name == "")
        {
            Print("What? That's no answer. Pick an actual name, loser!");
            Console.ReadKey();
            Start();
            return;
        }
        else if (currentPlayer.name == "Light Flores" || currentPlayer.name == "Light")
        {
            // Only these two exact, case-sensitive spellings get this reply, since the name is not
            // lowercased the way the class choice is.
            Print("Ah, The name of the engineer?");
            Print("Well that's just perfect!");
        }
        else{
        Print("I see.. So your name is " + currentPlayer.name + ". I will keep that in mind.");
        }

        Print("Now... What will be your class? This will directly impact where you begin and who you play as.");
        Print("1.) Engineer");
        Print("2.) Porter");
        Print("3.) Gang member");
        Print("4.) Mercenary");


        // Each pass sets correct to true at the top, and only the fallback branch sets it back to
        // false. So the loop exits exactly when one of the four recognized answers was entered.
        bool correct = false;
        while(!correct)
        {
            correct = true;
            // Input is lowercased, so 'Engineer' and 'ENGINEER' both match. Option 3 still needs
            // the words 'gang member' with a single space, or the digit.
            string classChoice = Console.ReadLine().ToLower();

            if(classChoice == "engineer" || classChoice == "1")
            {
                // Engineer is the only class given TechTools, which is what makes the Engineering
                // kit appear in the inventory. Stats a branch does not assign keep Player's
                // defaults: Porter keeps sanity 100, and charisma stays 0 for every class.
                currentPlayer.currentClass = Player.PlayerClass.Engineer;
                currentPlayer.tech = 10;
                currentPlayer.speed = 5;
                currentPlayer.strength = 1;
                currentPlayer.TechTools = 1;
                currentPlayer.sanity = 80;
            }
            else if(classChoice == "porter" || classChoice == "2")
            {
                currentPlayer.currentClass = Player.PlayerClass.Porter;
                currentPlayer.tech = 6;
                currentPlayer.strength = 4;
                currentPlayer.speed = 5;
            }
            else if(classChoice == "gang member" || classChoice == "3")
            {
                // The menu says 'Gang member' but the stored enum value is Minion, so the
                // confirmation message below prints 'Minion'.
                currentPlayer.currentClass = Player.PlayerClass.Minion;
                currentPlayer.strength = 10;
                currentPlayer.speed = 6;
                currentPlayer.sanity = 70;
            }
            else if (classChoice == "mercenary" || classChoice == "4")
            {
                currentPlayer.currentClass = Player.PlayerClass.Mercenary;
                currentPlayer.speed = 7;
                currentPlayer.strength = 8;
                currentPlayer.sanity = 80;
            }
            else{
            Console.WriteLine("No no that cant be right... Its not even a class!");
            correct = false;
            }

        }

        // ToString on the enum gives the member name, such as Mercenary, not the menu wording.
        Print("I see, so you will be a low ranking " + currentPlayer.currentClass.ToString() + ".");
        Console.WriteLine();
        Print("Remember that when you have to make a choice, press ");
        Print("the number key corresponding to the choice you want to make.");
        Print("Well, then! I wish you luck on your journey...");
        Print("Press [Enter] to continue...");

        Console.ReadKey();
    }

    /// <summary>
    /// Plays the Engineer day as a chain of prompt loops, each ending with break on a valid choice
    /// and repeating on anything else. Signing the contract keeps control here, through building or
    /// walking and the night prompt, to ending. Declining hands everything after that point to
    /// Engineer2 and returns right away. Choices change currentPlayer: tech rises by 1 or 2, sanity
    /// by 5, and Machine becomes 1 when the machine is built.
    /// </summary>
    public static void Engineer()
    {
        while(true){
        Console.Clear();
        Console.WriteLine("...");
        Console.WriteLine("You wake up in your bed to the sound of your alarm.");
        Console.WriteLine("You have to go to work today.");
        Console.WriteLine("You don't have much choice, either... How unfortunate.");
        Console.WriteLine("What will you do?");
        Console.WriteLine("(1) Get ready and leave the house.");
        Console.WriteLine("(2) Reflect on yourself. (View Stats)");
        string response1 = Console.ReadLine().ToLower();
        
        // Viewing stats does not leave the loop. StatScreen returns on 'E', and the loop then
        // clears the console and redraws this scene; any other answer also redraws it.
        if(response1 == "2") Stats.LoadScreen(currentPlayer);
        else if(response1 == "1")
        {
            break;
        }
        }

        Console.WriteLine();
        Console.WriteLine("You slowly step out of bed, still a bit dazed.");
        Console.WriteLine("You dress yourself, grabbing your tools before stepping outside.");
        Console.WriteLine("It seems like it will be another uneventful day...");
        Console.WriteLine("...");
        Console.WriteLine("The short walk to the workshop is the same as always.");
        Console.WriteLine("Once you get there, you open the shop and step behind the counter.");
        Console.WriteLine("Another long day...");
        Console.WriteLine();
        Console.WriteLine("Press [Enter]");
        Console.ReadKey();
        Console.Clear();

        Console.WriteLine("You watch people pass your shop through the window.");
        Console.WriteLine("You don't get many customers, unfortunately.");
        Console.WriteLine("You don't have to just sit and do nothing all day, though.");

        // Unlike the first loop, this one does not clear the console, so each invalid entry
        // reprints the prompt below the previous one.
        while(true)
        {
            Console.WriteLine("What will you do?");
            Console.WriteLine("(1) Practice your engineering skills.");
            Console.WriteLine("(2) Daydream and do nothing.");
            string response2 = Console.ReadLine().ToLower();
            Console.WriteLine();
            if(response2 == "1")
            {
                Console.WriteLine("You bring out some materials from the back for some practice...");
                Console.WriteLine("You work for a few hours.");
                Console.WriteLine("You gain +1 to your tech skill!");
                // tech rises from the class value: an Engineer goes from 10 to 11.
                currentPlayer.tech++;
                break;
            }
            else if(response2 == "2")
            {
                Console.WriteLine("You sit at behind the counter, imagining of a different life.");
                Console.WriteLine("You wonder why you got to this point. You think of everyone you've met in your life.");
                Console.WriteLine("... It's a sad thing to think about.");
                break;
            }
        }

        Console.WriteLine("Press [Enter] to continue.");
        Console.ReadKey();
        Console.Clear();

        Console.WriteLine("You hear someone come into the shop, interrupting what you're doing. ");
        Console.WriteLine("He looks quite rich, and has a large scar under his eyes.");
        Console.WriteLine("He's holding a large briefcase.");
        Console.WriteLine("... For some reason, you feel intense dread as he stares at you.");

        Console.ForegroundColor = ConsoleColor.Gray;
        Console.WriteLine("???: 'You. Are you the owner of this place?");
        Console.ResetColor();
        Console.WriteLine("You: '...Yes, I am.'");
        Console.ForegroundColor = ConsoleColor.Gray;
        Console.WriteLine("???: 'I see... I am in need of some... services.'");
        Console.WriteLine("???: 'It will be quite difficult, but we shall supply everything you need.'");
        Console.WriteLine("???: 'You will simply need to create a few machines for us...");
        Console.ResetColor();
        Console.WriteLine("You: 'How much will you pay?'");
        Console.ForegroundColor = ConsoleColor.Gray;
        Console.WriteLine("???: '... Straight to the point, I see.'");
        Console.WriteLine("???: '10000 credits. That's how much you'll receive if you work with us.'");
        Console.ResetColor();
        Console.WriteLine();
        Console.WriteLine("He holds out a contract for you.");

        while(true){
            Console.WriteLine("What will you do?");
            Console.WriteLine("(1) Sign it.");
            Console.WriteLine("(2) Decline.");
            string response1 = Console.ReadLine().ToLower();

            if(response1 == "1")
            {
                Console.WriteLine("You take the contract from the strange man, grabbing");
                Console.WriteLine("a pen and writing down your signature on the contract.");
                Console.WriteLine("The man grows a wide, slightly unnerving smile.");
                Console.ForegroundColor = ConsoleColor.Gray;
                Console.WriteLine("???: 'Wonderful, wonderful...'");
                Console.WriteLine("???: 'I shall see you very soon, sir.'");
                Console.ResetColor();

                Console.WriteLine("... He leaves.");
                break;
            }
            else if(response1 == "2")
            {
                Console.WriteLine("You: 'With all due respect, this is too shady for my tastes.");
                Console.WriteLine("... The man says nothing. He just turns away and leaves.");
                Console.WriteLine("How weird.");

                Console.WriteLine("Regardless, you continue to wait behind the counter.");
                Console.WriteLine("After a few hours, you still don't get any customers.");
                // Engineer2 plays the rest of the day and calls ending itself. The return stops
                // execution from falling through to the blueprint scene once Engineer2 finishes.
                Engineer2();
                return;
            }
        }

        Console.WriteLine("Press [Enter] to continue.");
        Console.ReadKey();
        Console.Clear();

        Console.WriteLine("... After a few minutes, another person comes in and hands you");
        Console.WriteLine("a few blueprints and instructions.");
        Console.WriteLine("It's a bit confusing, but some of it was strangely familiar...");
        Console.WriteLine("The day isn't over yet.");

        while(true)
        {
        Console.WriteLine("What would you like to do?");
        Console.WriteLine("(1) Go for a walk.");
        Console.WriteLine("(2) Begin building.");
        string response1 = Console.ReadLine().ToLower();

        if(response1 == "1")
        {
            Console.WriteLine("You step outside for a moment.");
            Console.WriteLine("Despite the dirtiness of the city, you feel an odd sense of calmness.");
            Console.WriteLine("You wonder if it will last.");
            Console.WriteLine("Perhaps you'll do this more often.");
            // Walking skips building, so Machine stays 0 and the night message below says the
            // machine will be finished tomorrow.
            currentPlayer.sanity += 5;
            break;
        }
        else if(response1 == "2")
        {
            Console.WriteLine("You decide to start building the machine the man 'asked' for.");
            Console.WriteLine("There's no better time to start, after all.");
            Console.WriteLine("You spend the rest of the day working. The machine intrigues you greatly.");
            Console.WriteLine("You gain +2 to your tech skill!");
            Console.WriteLine("You finish 'The strange machine'!");
            currentPlayer.tech += 2;
            // Machine goes from 0 to 1 here, and this is the only place it changes. The inventory
            // lists the Strange Machine only when Machine is exactly 1.
            currentPlayer.Machine++;
            break;
        }
        }

        Console.WriteLine("It's the end of the day now.");
        Console.WriteLine("You pack up all of your things and close the shop.");
        Console.WriteLine("On the walk home you feel a bit different. Like something important might come from this client.");
        Console.WriteLine("Aside from the money, at least.");
        Console.WriteLine("You step back into your tiny apartment, tired.");

        while(true)
        {
            Console.WriteLine("What would you like to do?");
            Console.WriteLine("(1) Go to sleep.");
            Console.WriteLine("(2) Reflect on yourself.");
            string response1 = Console.ReadLine().ToLower();
            
            if(response1 == "1")
            {
                break;
            }
            else if(response1 == "2") Stats.LoadScreen(currentPlayer);
        }

        // Machine is 0 exactly when the player chose the walk instead of building.
        if(currentPlayer.Machine == 0) Console.WriteLine("You decide you'll finish the machine tomorrow.");
        Console.WriteLine("You slowly drift off to sleep.");
        Console.WriteLine("... You wonder if tomorrow will be any different than today.");
        Console.WriteLine();
        Console.WriteLine("Press [Enter] to continue.");
        Console.ReadKey();
        // day is not advanced on this route, so the stat screen still reports day 1 here, whereas
        // Engineer2 advances it.
        ending();
    


    }

    /// <summary>
    /// Continues the Engineer day after the contract is declined, then closes it with the night
    /// prompt and ending. Staying inside trades 10 sanity for 2 tech: an Engineer goes from 80
    /// sanity and 10 tech to 70 and 12, or 13 if practice was chosen earlier. Walking changes no
    /// stat.
    /// </summary>
    public static void Engineer2()
    {
        Console.WriteLine("You're not sure what to do...");
        Console.WriteLine("Perhaps it would do some good to get out of the shop.");

        while(true)
        {
        Console.WriteLine("What will you do?");
        Console.WriteLine("(1) Go for a walk.");
        Console.WriteLine("(2) Stay inside.");
        string response1 = Console.ReadLine().ToLower();

            if(response1 == "1")
            {
                Console.WriteLine("You step outside and walk around.");
                Console.WriteLine("Despite the dirtiness of the city, it's a nice change of pace.");
                Console.WriteLine("The sun feels nice on your skin.");
                Console.WriteLine("Perhaps you'll do this more often.");
                Console.WriteLine("...");
                break;
            }
            // This is a plain if rather than else if, but both branches break, so only one can run
            // per pass.
            if (response1 == "2")
            {
            Console.WriteLine("You stay inside the shop until the day ends.");
            Console.WriteLine("You decide to work some more.");
            Console.WriteLine("You feel... a bit upset.");
            Console.WriteLine("... You lose -10 sanity.");
            Console.WriteLine("You gain +2 to your tech skill!");
            currentPlayer.sanity -= 10;
            currentPlayer.tech += 2;
            break;
            }

        }

        Console.WriteLine("It's the end of the day now.");
        Console.WriteLine("You pack up all your things and close the shop.");
        Console.WriteLine("You walk back to your small apartment, past all the people in the streets.");
        Console.WriteLine("For some reason, you feel a sense of dread walking back. Something feels different.");
        Console.WriteLine("You step back into your home, regardless.");

        // The day counter rises before the night prompt, so a stat screen opened there already
        // shows day 2.
        currentPlayer.day++;

        while(true)
        {
                        Console.WriteLine("What will you do?");
            Console.WriteLine("(1) Go to sleep.");
            Console.WriteLine("(2) Reflect on yourself.");
            string response1 = Console.ReadLine().ToLower();
            
            if(response1 == "2") Stats.LoadScreen(currentPlayer);
            else if (response1 == "1")
            {
                break;
            }
        }

        Console.WriteLine("You slowly drift off to sleep, although you feel a bit restless.");
        Console.WriteLine("...You wonder if tomorrow will be any different than today.");
        Console.WriteLine();
        Console.WriteLine("Press [Enter] to continue.");
        Console.ReadKey();
        ending();
    

    }
    /// <summary>
    /// Writes text one character at a time, sleeping speed milliseconds after each, then ends the
    /// line. At the default 75 ms a 20-character message takes about 1.5 seconds. Thread.Sleep
    /// treats -1 as an infinite wait and throws on other negative values.
    /// </summary>
    public static void Print(string text, int speed = 75)
    {
        
        for (int i = 0; i < text.Length; i++)  
        {
            char letter = text[i];  
            Console.Write(letter);
            Thread.Sleep(speed);  
        }

        Console.WriteLine();



    }

    /// <summary>
    /// Only clears the screen and waits for a key; it does not exit. Control returns to the story
    /// method that called it and then back up to Main.
    /// </summary>
    public static void ending()
    {
        Console.Clear();

        Console.WriteLine("-= This is the end of a demo =-");
        Console.WriteLine("Release 0.1.");
        Console.WriteLine();
        Console.WriteLine("A small game by Quillwright.");
        Console.WriteLine("Thank you for playing, despite it being mediocre!");
        Console.WriteLine("Press [Enter] to finish.");
        Console.ReadKey();
    }

    /// <summary>
    /// The single Player shared by every method. It is created when the class is initialized and
    /// changed in place, so stat changes carry over between scenes.
    /// </summary>
    public static Player currentPlayer = new Player();

    /// <summary>
    /// Stats only reads the Player it is given and never changes any of its fields.
    /// </summary>
    public class Stats
    {
            
        /// <summary>
        /// Forwards directly to StatScreen, and the story methods call this entry point.
        /// </summary>
        public static void LoadScreen(Player p)
        {
            StatScreen(p);
        }
        /// <summary>
        /// Loops until 'E'; any other entry redraws the stats. 'I' opens an inner inventory loop
        /// that prints without clearing, so each entry other than 'E' stacks another listing below
        /// the last. Leaving the inventory returns to the outer loop, which clears the console and
        /// redraws the stats.
        /// </summary>
        public static void StatScreen(Player p)
        {

            while(true)
            {
            Console.Clear();
            Console.WriteLine("-== " + p.name + " ==-");
            Console.WriteLine("Reflecting...");
            Console.WriteLine("-================================-");
            Console.WriteLine("Tech: " + p.tech.ToString());
            Console.WriteLine("Strength: " + p.strength.ToString());
            Console.WriteLine("Speed: " + p.speed.ToString());
            Console.WriteLine("Charisma: " + p.charisma.ToString());
            Console.WriteLine("Credits: " + p.money.ToString());
            Console.WriteLine("Sanity: " + p.sanity.ToString());
            Console.WriteLine("-================================-");
            Console.WriteLine("It is day " + p.day.ToString() + ".");
            Console.WriteLine("Press 'E' to exit back to reality. Press 'I' for inventory.");
            string inp = Console.ReadLine().ToLower();

            if(inp == "e") return;

            if(inp == "i")
            {
                while(true)
                {

                Console.WriteLine("-================================-");
                // You will be able to see your inventory. Woo.
                if(p.currentClass == Player.PlayerClass.Engineer)
                {
                    Console.WriteLine("Notebook");
                    Console.WriteLine("-=   ... A very special item.");
                    Console.WriteLine();

                }
                // The kit appears for any player with TechTools above 0, and only the Engineer
                // class setup gives it.
                if(p.TechTools > 0)
                {
                    Console.WriteLine("Engineering kit");
                    Console.WriteLine("-=   Basic tools for engineering.");
                    Console.WriteLine();
                }
                // The check is for exactly 1, the value the Engineer route sets when the machine
                // is built.
                if(p.Machine == 1)
                {
                    Console.WriteLine("Strange Machine");
                    Console.WriteLine("-= A weird Machine you were asked to build.");
                    Console.WriteLine("You can hear it beating like a heart.");
                    Console.WriteLine();
                }


                Console.WriteLine("-================================-");
                Console.WriteLine("Press 'E' to exit.");
                string inp2 = Console.ReadLine().ToLower();

                if(inp2 == "e")
                {
                    break;
                }

                }
            
            }

            }

        }

        






    }

    /// <summary>
    /// Holds the player's state in public fields with starting values. Start's class setup
    /// overwrites some of them, and the story methods adjust tech, sanity, Machine and day.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// In declared order Engineer is 0 and Mercenary is 3. Minion is the value stored for the
        /// menu's 'Gang member'.
        /// </summary>
        public enum PlayerClass
        {
            Engineer,
            Porter,
            Minion,
            Mercenary
        }

        public string name;
        /// <summary>
        /// Defaults to Engineer, but Start always assigns a class before its loop can exit.
        /// </summary>
        public PlayerClass currentClass = PlayerClass.Engineer;
        /// <summary>
        /// Shown on the stat screen as Credits.
        /// </summary>
        public int money = 50;
        public int tech = 0;
        public int strength = 0;
        public int charisma = 0;
        public int speed = 0;
        /// <summary>
        /// Sanity starts at 100. Engineer and Mercenary lower it to 80 and the gang member to 70,
        /// while Porter keeps 100.
        /// </summary>
        public int sanity = 100;
        public int day = 1;
        public int EngineerEnding = 0;
        public int DUMB = 0;
        public int TechTools = 0;
        public int Machine = 0;


    }

}
