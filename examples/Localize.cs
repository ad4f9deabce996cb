#:project ../pg_US/pg_US.csproj

// Prints each command-line argument rendered in the pg-US pseudo-locale, one a line.
foreach (string word in args)
    System.Console.WriteLine(pg_US.pg_US.LocalizeWord(word));
