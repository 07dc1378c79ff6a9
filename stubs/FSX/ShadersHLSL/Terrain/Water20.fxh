// Stand-in for the simulator's water shader (placeholder)
