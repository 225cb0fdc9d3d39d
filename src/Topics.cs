/*
 * Holds the quiz content as four strings, one per topic, which QuestionManager splits into
 * questions. Index i is the topic that GameManager.topics[i] and its toggle select. In order, the
 * topics cover computing, U.S. history, sports and general knowledge.
 */
using System.Collections.Generic;

/// <summary>
/// A plain class with one static list, read without creating an instance.
/// </summary>
public class Topics
{
    /// <summary>
    /// Each string holds its topic's questions as ';'-separated fields, six per question: the text,
    /// four answers, then the number of the correct answer from 1 to 4, which int.Parse must
    /// accept. Answers and numbers each start with one space after their ';'. Questions after the
    /// first start with a carriage return and line feed, and the first question of a string starts
    /// with two spaces. QuestionManager drops those leading characters. No ';' may follow a
    /// string's last number, or the extra empty field breaks the parse. New questions must follow
    /// the same pattern.
    /// </summary>
    public static List<string> topics = new List<string>{
            "  What does SQL stand for?; Structured Query Language; Simple Question " +
            " Language; System Query Logic; Sequential Query Language; 1;\r\n" +
            "In computer networking, what does the acronym TCP/IP stand for?; " +
            "Transmission Control Protocol/ Internet Protocol; Total Control and " +
            "Input/Output Protocol; Two-Component Integration Process; " +
            "Telecommunication Control Panel; 1;\r\nWhat is the purpose of a firewall " +
            "in computer security?; Block unauthorized access; Speed up internet " +
            "connection; Enhance graphic performance; Manage file storage; 1;\r\nWhat " +
            "does the acronym HTML stand for?; High-level Text Manipulation " +
            "Language; HyperText Markup Language; Hyperlink and Text Management " +
            "Language; Hyper Transfer Markup Logic; 2;\r\n" +
            "Which type of memory is non-volatile and retains data even when the " +
            "power is turned off?; RAM; Cache; ROM; Flash; 3;\r\n" +
            "What is the role of an IP address in networking?; " +
            "Control internet speed; Establish a secure connection; " +
            "Identify a device on the network; Determine device color; 3;\r\n" +
            "What is the significance of the '404' HTTP status code?; " +
            "Successful request; Page not found; Internal server error; Redirect; 2;\r\n" +
            "What is the role of a variable in programming?; " +
            "Store data; Display output; Define functions; Manage loops; 1;\r\n" +
            "Which of the following is a dynamically-typed programming language?; " +
            "Java; C++; Python; C#; 3;\r\n" +
            "What does the acronym CPU stand for?; " +
            "Control Processing Unit; Computer Processing Unit; Central Protocol " +
            "Union; Central Processing Unit; 4;\r\n" +
            "Which data structure uses the First In, First Out (FIFO) principle?; " +
            "Stack; Queue; Linked List; Hash Table; 2;\r\n" +
            "What is the purpose of the 'break' statement in programming?; " +
            "Exit the program; End the current loop or switch statement; Skip " +
            "the next iteration of a loop; Print a line break; 2;\r\n" +
            "What is the function of a router in a computer network?; " +
            "Connect devices within the same network; " +
            "Assign IP addresses to devices; Filter and forward data packets " +
            "between networks; Amplify network signals; 3;\r\n" +
            "What is the role of the DNS (Domain Name System) in networking?; " +
            "Encrypt data transmission; " +
            "Convert IP addresses to domain names; Manage user authenti- " +
            "cation; Control network traffic; 2;\r\n" +
            "Which of the following is NOT a type of join operation in SQL?; " +
            "INNER JOIN; OUTER JOIN; SIDE JOIN; CROSS JOIN; 3;\r\n" +
            "In networking, what does the term \"LAN\" stand for?; Local Area Network; " +
            "Large Access Network; Long-range Area Network; Low-latency Access " +
            "Network; 1;\r\nWhich programming language was developed by Apple for " +
            "macOS and iOS applications?; Java; Swift; C#; Objective-C; 2;\r\n" +
            "In computer networking, what is the purpose of the subnet mask?; " +
            "Identify the network address; Encrypt data transmission; Control access " +
            "to a network; Assign IP addresses dynamically; 1;\r\n" +
            "Which of the following is an example of a NoSQL database?; " +
            "MySQL; PostgreSQL; SQLite; MongoDB; 4;\r\n" +
            "What is the role of a cache memory in a computer system?; " +
            "Store temporary data for the CPU; Manage file storage; Execute " +
            "instructions; Control network traffic; 1;\r\n" +
            "Which of the following is an example of a high-level programming language?; " +
            "Assembly; Machine Code; Java; Binary; 3;\r\n" +
            "In web development, what does CSS stand for?; " +
            "Computer Style Sheets; Cascading Style Sheets; Centralized Style " +
            "Syntax; Concatenated Style Strings; 2;\r\n" +
            "In the context of databases, what does the term \"Normalization\" refer to?; " +
            "Increasing redundancy; Reducing data redundancy; Sorting data alphabetically; " +
            "Data encryption; 2;\r\n" +
            "In relational database design, what is a foreign key?; " +
            "A key that uniquely identifies each record in a table; " +
            "A key that is NOT part of the primary key; " +
            "A key that links two tables; A key used for encryption; 3;\r\n" +
            "What is the role of an index in a database?; " +
            "Store data records; Speed up data retrieval; " +
            "Manage user access; Execute database queries; 2",
            "  What year was the Declaration of Independence signed?; 1776; 1775; " +
            "1787; 1765; 1;\r\nHow many stars are in the American Flag and what do " +
            "they represent?; 50 victories; 50 states; 50 battles; 50 presidents; 2;\r\n" +
            "Which president is NOT on Mount Rushmore?; Abraham Lincoln; George " +
            "Washington; James Madison; Thomas Jefferson; 3;\r\n" +
            "Who was the second president of the United States?; James Monroe; Thomas " +
            "Jefferson; James Madison; John Adams; 4;\r\n" +
            "What does the constitution NOT contain?; Declaration; Articles; Amendments; " +
            "Preamble; 1;\r\n" +
            "How many terms can a president serve?; 3 terms; 2 terms; 5 terms; 1 term; 2;\r\n" +
            "When did the First World War start?; July 28 1910; July 28 1912; " +
            "July 28 1914; July 28 1918; 3;\r\n" +
            "Which country was Alaska bought from?; Sweden; Iceland; Canada; Russia; 4;\r\n" +
            "When did the Second World War start?; September 1 1939; September 1 1935; " +
            "September 1 1941; September 1 1945; 1;\r\n" +
            "Which war had the most American deaths?; World War I; The Civil War; World War II; " +
            "Vietnam War; 2;\r\n" +
            "Who assassinated Abraham Lincoln?; Charles J. Guiteau; Leon Czolgosz; John Wilkes Booth; " +
            "Lee Harvey Oswald; 3;\r\n" +
            "Which historical figure is NOT on a dollar bill?; George Washington; Thomas Jefferson; " +
            "Benjamin Franklin; Andrew Johnson; 4;\r\n" +
            "What is NOT a requirement to be elected for president?; Member of congress; " +
            "U.S.resident at least 14 years; Natural born citizen of the U.S.; At least 35 years old; 1;\r\n" +
            "Who was NOT a founding father of the United States?; John Hancock; Abraham Lincoln; Samuel Adams; " +
            "George Washington; 2;\r\n" +
            "What was the first established state in the United States?; New Jersey; Pennsylvania; Delaware; " +
            "Georgia; 3;\r\n" +
            "Which president served 3 terms?; George Washington; Ulysses S Grant; James Monroe; Franklin D. Roosevelt; 4;\r\n" +
            "Who was the fourth president to be assassinated in the U.S?; John F. Kennedy; William McKinley; " +
            "James Garfield; Abraham Lincoln; 1;\r\n" +
            "What is the capital of the United States?; New York; Washington D.C.; California; Pennsylvania; 2;\r\n" +
            "Who served the shortest term as president of the United States?; Martin Van Buren; John Tyler; " +
            "William Henry Harrison; Grover Cleveland; 3;\r\n" +
            "Who discovered the sea route to the USA?; Vasco Da Gama; Ferdinand Magellan; Francisco De Bobadilla; " +
            "Christopher Columbus; 4;\r\n" +
            "The first ten amendments in the Constitution are called?; The Bill of Rights; The articles; The preamble; " +
            "The preface; 1;\r\n" +
            "Who makes federal laws in the U.S?; President; Congress; House of Representatives; Senate; 2;\r\n" +
            "What year was the Statue of Liberty built?; 1920; 1921; 1886; 1939; 3;\r\n" +
            "What year was NATO founded?; 1916; 1910; 1934; 1949; 4;\r\n" +
            "How many branches of government are there?; 3; 5; 7; 2; 1",
            "  In tennis, what is the term for a score of 40-40?; Advantage; Deuce; Love; " +
            "Fault; 2;\r\n" +
            "Who holds the record for the most Olympic gold medals in track and field?; Carl Lewis; " +
            " Usain Bolt; Michael Johnson; Jesse Owens; 1;\r\n" +
            "Which sport is played on the largest pitch/field?; Soccer; American Football; " +
            " Rugby;  Cricket; 4;\r\n" +
            "In golf, what is a \"birdie\"?; One stroke under par; One stroke over par; Two " +
            "strokes under par; Two strokes over par; 1;\r\n" +
            "In baseball, how many strikes constitute a strikeout?; One; Two; Three; Four; 3;" +
            "\r\nWhat is the diameter of a standard basketball hoop in inches?; 16 inches; 18 " +
            "inches; 20 inches; 24 inches; 2;\r\nWho is often referred to as \"The Black Mamba\" " +
            "in basketball?; Michael Jordan; Kobe Bryant; LeBron James; Magic Johnson; 2;\r\n" +
            "Which country won the FIFA Women's World Cup in 2019?; United States; Germany; France; " +
            "Japan; 1;\r\nWhich of the following is NOT a scoring shot in cricket?; Six; Four; " +
            "Love; Single; 3;\r\nWhat is the term for a tied score in chess, where neither player " +
            "wins?; Stalemate; Checkmate; Draw; Resignation; 3;" +
            "\r\nWho is often referred to as \"The Great One\" in ice hockey?; Sidney Crosby; Bobby Orr; " +
            "Tyler Seguin; Wayne Gretzky; 4;\r\nWhat is the term for a score of one stroke over par in " +
            "golf?; Eagle; Birdie; Bogey; Albatross; 3;\r\nIn which year did Michael Phelps win a record-breaking " +
            "eight gold medals at the Beijing Olympics?; 2000; 2004; 2008; 2012; 3;\r\nWho is often referred " +
            "to as \"The King\" in professional boxing?; Floyd Mayweather Jr.; Muhammad Ali; Mike Tyson; " +
            "Manny Pacquiao; 2;\r\nIn which sport would you perform a drop shot?; Tennis; Basketball; Golf; " +
            "Volleyball; 1;\r\nIn boxing, what does the term \"TKO\" stand for?; Technical Knockout; " +
            "Total Knockout; Tough Knockout; Tactical Knockout; 1;\r\nIn which year did the first Super " +
            "Bowl take place?; 1967; 1969; 1972; 1975; 1;\r\nIn which sport would you perform a \"slam " +
            "dunk\"?; Soccer; Basketball; Golf; Tennis; 2;\r\nIn which sport is the \"Heisman Trophy\" " +
            "awarded?; Baseball; American Football; Ice Hockey; Basketball; 2;\r\nWhat is the maximum number " +
            "of players a team can have on the ice, including the goalie, during a standard ice hockey game?; Five; " +
            "Six; Seven; Eight; 2;\r\nIn ice hockey, what is the term for when a player scores three " +
            "goals in a single game?; Hat-trick; Power Play; Slapshot; Faceoff; 1;\r\nIn golf, what " +
            "is the maximum number of clubs a player is allowed to carry in their bag during a round?; Ten; Twelve; " +
            "Sixteen; Fourteen; 4;\r\nWhich major golf championship is held annually at Augusta National Golf Club?; " +
            "The Open Championship; U.S. Open; The Masters; PGA Championship; 3;" +
            "\r\nWhich player won the Golden Boot in the 2018 FIFA World Cup for being the tournament's top scorer?; " +
            "Kylian Mbappe; Lionel Messi; Cristiano Ronaldo; Harry Kane; 4;\r\nIn the sport of archery, what " +
            "is the target's center called?; Bullseye; Target Core; Central Point; Archery Center; 1",
            "  How many continents are there?; 7; 6; 8; 9; 1;\r\nWhat is the largest mammal in the " +
            "world?; Humpback Whale; Blue Whale; Finback Whale; Sperm Whale; 2;\r\nWhat do you call a " +
            "baby goat?; Child; Baby; Kid; Joey; 3;\r\nWhat temperature is considered at freezing point " +
            "in Fahrenheit?; 5 degrees; 21 degrees; 9 degrees; 32 degrees; 4;\r" +
            "\nWhat is the main language spoken in Brazil?; Portuguese; Spanish; English; French; 1;\r\n" +
            "What is the largest country in the world?; Canada; Russia; China; United States; 2;\r\nWhat do you call " +
            "an animal that eats both plants and meat?; Herbivore; Omnisaur; Omnivore; Carnivore; 3;\r\nWhich is " +
            "NOT a primary color?; Red; Yellow; Blue; Green; 4;\r\nWhat is your body’s largest organ?; " +
            "Skin; Kidneys; Lungs; Brain; 1;\r\nWho painted the Mona Lisa?; Vincent Van Gogh; Leonardo Da Vinci; " +
            "Pablo Picasso; Michelangelo; 2;\r\nWhat American president is on the 5 dollar bill?; Andrew Jackson; " +
            "Thomas Jefferson; Abraham Lincoln; George Washington; 3;\r\nWhat is the world's largest ocean?; " +
            "Atlantic; Indian; Artic; Pacific; 4;\r\nWhat temperature is water's boiling point in " +
            "Fahrenheit?; 212 degrees; 195 degrees; 220 degrees; 300 degrees; 1;\r\n" +
            "What are spiders classified as?; Lepidoptera; Arthropoda; Hymenoptera; " +
            "Hemiptera; 2;\r\nHow many bones are in the human body?; 305; 232; 206; " +
            "352; 3;\r\nWhat geometric shape is commonly used for stop signs?; Hexagon; Nonagon; " +
            "Heptagon; Octagon; 4;\r\nWhat is the biggest technology company in the U.S?; Microsoft; Apple; " +
            "Amazon; Meta; 1;\r\nWhat is the most rare blood type?; AB positive; AB negative; B negative; " +
            "O negative; 2;\r\nWhat is the most common language spoken in China?; Cantonese; Xiang; Mandarin; " +
            "Chinese; 3;\r\nWhat is the national bird of the U.S?; Hawk; Falcon; Vulture; Bald " +
            "Eagle; 4;\r\nHow many teeth does an adult have?; 32; 28; 30; 34; 1;\r\n" +
            "How many feet are in a yard?; 6; 3; 12; 9; 2;\r\nIn which direction does the sun rise?; " +
            "South; North; East; West; 3;\r\nWhat is the most celebrated holiday in the U.S?; Thanksgiving; " +
            "Memorial Day; New Year's; Christmas; 4;\r\nWhat continent is the U.S in?; North America; " +
            "South America; Africa; Asia; 1"
        };
}
