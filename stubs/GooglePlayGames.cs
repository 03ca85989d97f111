// Stand-in for the Google Play Games plug-in: just its namespace, which scene2 and scene3 import.
namespace GooglePlayGames { }
