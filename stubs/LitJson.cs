// Stand-in for LitJson: ModHandler names it and calls none of it.
namespace LitJson { }
