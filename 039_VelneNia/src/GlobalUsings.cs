// The relay, its library entry and the helper that 039 shares with the sibling converter live in 028 (namespace IxnoVex).
global using IxnoVex;
