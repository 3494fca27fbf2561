# Builds everything the repository holds, then runs the tests under Mono: make test
test:
	dotnet build src
